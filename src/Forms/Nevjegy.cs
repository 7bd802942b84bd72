/*
 * Builds a read-only about box from the running assembly's name and version; OK only closes it.
 */
using System.Reflection;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Shows the name and version of the program.
    /// </summary>
    public class Nevjegy : Form
    {
        public Nevjegy()
        {
            // GetEntryAssembly can return null, for example when the process was not started from
            // a managed entry point; this class's own assembly is used then.
            AssemblyName a = (Assembly.GetEntryAssembly() ?? typeof(Nevjegy).Assembly).GetName();
            Dialogs.Field(this, "Termék", a.Name).ReadOnly = true;
            Dialogs.Field(this, "Verzió", a.Version.ToString()).ReadOnly = true;
            Dialogs.Buttons(this, "Névjegy", () => true);
        }
    }
}
