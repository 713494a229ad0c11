namespace SwPlcVersion.Tests
{
    public class VersionFormTests
    {
        [Xunit.Fact]
        public void ShowsTheAssemblyValuesAndOkClosesIt()
        {
            System.Reflection.Assembly assembly = typeof(VersionForm).Assembly;
            VersionForm form = new VersionForm();
            // PerformClick only raises Click on a control that can be selected, so the form must
            // be shown first.
            form.Show();
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Button ok = null;
            foreach (System.Windows.Forms.Control control in form.Controls)
            {
                texts.Add(control.Text);
                // Only top-level controls are walked, and the last Button found is kept.
                ok = control as System.Windows.Forms.Button ?? ok;
            }
            Xunit.Assert.Equal(System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyTitleAttribute>(assembly).Title, form.Text);
            Xunit.Assert.Contains(form.Text, texts);
            // The expected text joins "Version " with the assembly version's full string form.
            Xunit.Assert.Contains("Version " + assembly.GetName().Version, texts);
            Xunit.Assert.Contains(System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyCopyrightAttribute>(assembly).Copyright, texts);
            Xunit.Assert.Contains(System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyDescriptionAttribute>(assembly).Description, texts);
            Xunit.Assert.Same(ok, form.AcceptButton);
            ok.PerformClick();
            // Closing a form that was opened with Show disposes it, so IsDisposed shows that OK
            // closed it.
            Xunit.Assert.True(form.IsDisposed);
        }
    }
}
