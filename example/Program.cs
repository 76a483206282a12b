/*
 * Opens a window with a TimeCycleControl docked above a PropertyGrid, loads the time cycle file
 * and the mode number 0, 1 or 2 given on the command line, and, when the window closes, shuts the
 * control down and saves to the optional third path.
 */
using System;
using System.Windows.Forms;

namespace TimeCycle
{
   // Example host: does the map editor's part for TimeCycleControl and no more.
   static class Program
   {
      [STAThread]
      static void Main(string[] args)
      {
         if (args.Length < 2)
         {
            Console.WriteLine("Usage: TimeCycleExample.exe <timecyc file> <0|1|2> [save-as file]");
            return;
         }

         Form form = new Form();
         PropertyGrid grid = new PropertyGrid();
         TimeCycleControl control = new TimeCycleControl(grid);

         form.Text = "TimeCycle - " + args[0];
         form.Size = new System.Drawing.Size(360, 600);
         grid.Dock = DockStyle.Fill;
         control.Dock = DockStyle.Top;
         form.Controls.Add(grid);
         // The Fill grid is added first so that it only takes the space left below the top-docked
         // control.
         form.Controls.Add(control);

         control.initalize(args[0], Convert.ToInt32(args[1]));
         form.FormClosed += delegate
         {
            // Stops the control's timer before the optional save.
            control.CloseShop();
            if (args.Length > 2)
               control.CycleFile.saveFile(args[2]);
         };
         Application.Run(form);
      }
   }
}
