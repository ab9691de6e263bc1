/*
 * Headless Avalonia application for the xUnit tests. The assembly attribute makes the test
 * framework build it through BuildAvaloniaApp, and the Fluent theme gives the controls their
 * templates.
 */
using Avalonia;
using Avalonia.Headless;
using Avalonia.Themes.Fluent;
using MessageBox.Avalonia.Tests;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace MessageBox.Avalonia.Tests
{
    public class TestApp : Application
    {
        public override void Initialize()
        {
            Styles.Add(new FluentTheme());
        }

        public static AppBuilder BuildAvaloniaApp() =>
            AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }
}
