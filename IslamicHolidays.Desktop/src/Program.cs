/*
 * Shows the main window in a loop: when a closed window reports a language change, a new one opens
 * with the old bounds and window state; otherwise the program exits.
 */
namespace IslamicHolidays.Desktop;

static class Program
{
   [STAThread]
   static void Main()
   {
      ApplicationConfiguration.Initialize();
      Rectangle? lastBounds = null;
      FormWindowState lastState = FormWindowState.Normal;

      while (true)
      {
         var form = new MainForm();
         if (lastBounds is { } bounds)
         {
            // Manual placement makes the restored bounds take effect instead of the default start
            // position.
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            form.WindowState = lastState;
         }
         Application.Run(form);

         if (!form.LanguageChanged)
         {
            break;
         }

         lastBounds = form.LastBounds;
         lastState = form.LastState;
      }
   }
}
