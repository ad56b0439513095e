/*
 * Checks text lookup by code. Localization takes texts from the calling or the given assembly's
 * resources, falls back to the code or to a given default, and formats with arguments.
 * SmartBrowserMui finds none of this assembly's texts. Its SetControlsText sets texts through a
 * form's control tree, nested panels included, using the form type's own assembly.
 */
using System.Reflection;
using System.Windows.Forms;
using Ac.Mui;
using DradeTia.SmartBrowser.Mui;
using Xunit;

namespace DradeTia.Tests;

public class LocalizationTests
{
    static readonly Assembly Tests = typeof(LocalizationTests).Assembly;

    [Fact]
    public void Localization_TakesTextFromTheAssemblyResourcesOrFallsBack()
    {
        Assert.Equal("Test caption", Localization.GetString("testCaption"));
        Assert.Equal("noSuchCode", Localization.GetString("noSuchCode"));
        Assert.Equal("Test caption", Localization.GetString(Tests, "testCaption", "default"));
        Assert.Equal("default", Localization.GetString(Tests, "noSuchCode", "default"));
        Assert.Equal("2 of 3", Localization.GetString(Tests, "testFormat", new object[] { 2, 3 }));
        // No text has the code "name {0}", so the code itself is used as the format: "name {0}"
        // with 2 gives "name 2".
        Assert.Equal("name 2", Localization.GetString(Tests, "name {0}", new object[] { 2 }));

        // SmartBrowser.Mui holds no texts: both its lookups fall back, not to the caller's texts.
        Assert.Equal("default", SmartBrowserMui.GetString("testCaption", "default"));
        // Without a default the fallback is the empty string, whereas Localization.GetString falls
        // back to the code.
        Assert.Equal("", SmartBrowserMui.GetString("testCaption"));
        Assert.Equal("testFormat", SmartBrowserMui.GetString("testFormat", new object[] { 2, 3 }));
    }

    [Fact]
    public void SmartBrowserMui_SetControlsText_SetsTheControlTreeFromTheFormsAssembly()
    {
        using var form = new TestForm();
        SmartBrowserMui.SetControlsText(form);

        Assert.Equal(("Form title", "Accept", "Inner label", "kept"), (form.Text, form.Button.Text, form.Label.Text, form.Kept.Text));

        // A form type of another assembly takes that assembly's texts, here none.
        using var plain = new Form { Name = "TestForm", Text = "form" };
        plain.Controls.Add(new Button { Name = "buttonOk", Text = "button" });
        SmartBrowserMui.SetControlsText(plain);

        Assert.Equal(("form", "button"), (plain.Text, plain.Controls[0].Text));
    }

    class TestForm : Form
    {
        public readonly Button Button = new Button { Name = "buttonOk", Text = "button" };
        public readonly Label Label = new Label { Name = "labelInner", Text = "label" };
        /// <summary>
        /// Its name has no text among the resources, so SetControlsText leaves "kept" in place.
        /// </summary>
        public readonly TextBox Kept = new TextBox { Name = "textBoxNoText", Text = "kept" };

        public TestForm()
        {
            Name = "TestForm";
            Text = "form";
            var panel = new Panel { Name = "panel" };
            panel.Controls.Add(Label);
            Controls.AddRange(new Control[] { Button, panel, Kept });
        }
    }
}
