/*
 * Hosts a TimeCycleControl on a shown form with a PropertyGrid and loads a generated two-section
 * file. The tests then drive the control through its public buttons, list, timer and grid. They
 * read back the shown line, the clock label and the saved file to check how hours map to lines,
 * how playback advances and how grid edits persist. Each test builds its own form, and Dispose
 * stops the control before the form goes away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace TimeCycle.Tests
{
   public class TimeCycleControlTests : IDisposable
   {
      // The host's part: a window with a PropertyGrid and the control built on it.
      Form form = new Form();
      PropertyGrid grid = new PropertyGrid();
      TimeCycleControl control;

      public TimeCycleControlTests()
      {
         control = new TimeCycleControl(grid);
         form.Controls.Add(grid);
         form.Controls.Add(control);
         form.Show();
         // San Andreas: two sections of eight lines, each line's Ambient red its number.
         control.initalize(TestFiles.Write(TestFiles.Section("SUNNY", 8, 51, 1).Concat(TestFiles.Section("RAINY", 8, 51, 101)).ToArray()), 2);
      }

      public void Dispose()
      {
         control.CloseShop();
         form.Dispose();
      }

      /// <summary>
      /// By construction of the test file, Ambient red equals the line's first field, so this
      /// returns the line number, 1–8 or 101–108.
      /// </summary>
      int ShownLine()
      {
         return ((TimeCycleData)grid.SelectedObject).Ambient.R;
      }

      void Skip(Button button, int times)
      {
         for (int ii = 0; ii < times; ii++)
            button.PerformClick();
      }

      /// <summary>
      /// Traced hours: 0 shows the first line, 5 the second, 12 the fifth and 23 the eighth, with a
      /// 24-hour number followed by AM or PM.
      /// </summary>
      [Fact]
      public void ControlShowsTheCurrentHourOfTheChosenSection()
      {
         Assert.Equal(new object[] { "SUNNY", "RAINY" }, control.colorSectionList.Items.Cast<object>());
         Assert.Equal(1, ShownLine());
         control.colorSectionList.SelectedIndex = 1;
         Assert.Equal(101, ShownLine());

         // Skipping back from 00:00 wraps round to 23:00.
         Skip(control.skipBackButton, 1);
         Assert.Equal("23:00 PM", control.timeLabel.Text);
         Assert.Equal(108, ShownLine());
         Skip(control.skipForwardButton, 1);
         Assert.Equal("00:00 AM", control.timeLabel.Text);
         Skip(control.skipForwardButton, 5);
         Assert.Equal(102, ShownLine());
         Skip(control.skipForwardButton, 7);
         Assert.Equal("12:00 PM", control.timeLabel.Text);
         Assert.Equal(105, ShownLine());

         // Relabelling changes only the texts and leaves the timer running; only CloseShop turns
         // it off.
         control.setLanguage("Zeit", "Spielen", "Pause", "Vor", "Zurueck", "Uhrzeit:", "Wetter:");
         Assert.Equal("Vor", control.skipForwardButton.Text);
         Assert.True(control.TimeTimer.Enabled);
         control.CloseShop();
         Assert.False(control.TimeTimer.Enabled);
      }

      /// <summary>
      /// At a speed of 60, the first change of the label must be to one hour later. DoEvents pumps
      /// messages so the timer ticks on this thread, and the loop gives up after five seconds.
      /// </summary>
      [Fact]
      public void PlayingMovesTheClockAtTheChosenSpeed()
      {
         control.PlaySpeedMultiplier = 60;
         DateTime end = DateTime.Now.AddSeconds(5);
         while (control.timeLabel.Text == "00:00 AM" && DateTime.Now < end)
            Application.DoEvents();

         Assert.Equal("01:00 AM", control.timeLabel.Text);
      }

      /// <summary>
      /// Edits made through the grid's selected object go into CycleFile. SunSize is written back
      /// at full precision as field 21 of the first data line, and WaterAlpha as field 39.
      /// </summary>
      [Fact]
      public void ValueEditedInTheGridIsTheOneSaved()
      {
         ((TimeCycleData)grid.SelectedObject).WaterAlpha = 77;
         ((TimeCycleData)grid.SelectedObject).SunSize = 0.0123456;
         string saved = Path.GetTempFileName();
         control.CycleFile.saveFile(saved);

         Assert.Equal("0.0123456", TestFiles.DataLines(saved)[0][21]);
         Assert.Equal("77", TestFiles.DataLines(saved)[0][39]);
      }

      /// <summary>
      /// The six named images must be in the assembly's resources, and the pause button's image
      /// must be in the control's own resource set.
      /// </summary>
      [Fact]
      public void ControlImagesAreBuiltIn()
      {
         ResourceManager images = new ResourceManager("TimeCycle.Properties.Resources", typeof(TimeCycleControl).Assembly);
         foreach (string name in new[] { "clock", "clock_pause", "media_pause", "play_16", "time_skip_b", "time_skip_f" })
            Assert.IsType<Bitmap>(images.GetObject(name));
         Assert.IsType<Bitmap>(new ComponentResourceManager(typeof(TimeCycleControl)).GetObject("pauseImage.Image"));
      }
   }
}
