using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

// Runs a call in a second application domain whose copy of CalbeRia.dll maps the Cs classes'
// native libraries to a file that isn't there, as on a terminal without them, and closes each
// message box that the call shows.
public sealed class MissingLibraries : MarshalByRefObject
{
    static AppDomain domain;

    public static T Call<T>(Func<T> call)
    {
        if (domain == null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "calberia-missing-libraries");
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "CalbeRia.dll", typeof(MissingLibraries).Assembly.GetName().Name + ".dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name), true);
            File.WriteAllText(Path.Combine(dir, "CalbeRia.dll.config"), "<configuration>"
                + string.Concat(new[] { "MCRLib", "prnlib", "sobrlib" }.Select(lib => "<dllmap dll=\"" + lib + ".dll\" target=\"/missing/lib" + lib + ".so\"/>"))
                + "</configuration>");
            domain = AppDomain.CreateDomain("missing libraries", null, new AppDomainSetup { ApplicationBase = dir });
        }
        var runner = (MissingLibraries)domain.CreateInstanceAndUnwrap(typeof(MissingLibraries).Assembly.FullName, typeof(MissingLibraries).FullName);
        return (T)runner.Run(call);
    }

    public object Run(Delegate call)
    {
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().ToList()) box.Close(); };
            timer.Start();
            return call.DynamicInvoke();
        }
    }
}
