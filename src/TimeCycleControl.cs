/*
 * A user control that runs a 24-hour clock and shows the time-cycle entry for the current hour and
 * chosen section in a parent PropertyGrid. initalize builds the TimeCycleFile for a game type,
 * fills the section list and starts a one-second timer. Each tick, skip button, trackbar move or
 * section change alters hour, minute or selectedSection and then calls checkTime. checkTime wraps
 * the clock, redraws the label and picks the data entry to show. Call initalize before anything
 * reaches checkTime, since checkTime reads timeCycleFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimeCycle
{
   public class TimeCycleControl : UserControl
   {
      // Private data members
      private TimeCycleFile timeCycleFile;
      /// <summary>
      /// Minutes added per timer tick; set from the speed combo box.
      /// </summary>
      private int speedMulti = 1;
      private int hour = 0;
      private int minute = 0;
      private int selectedSection = 0;
      private int selectedData = 0;
      private int gameType;
      private string timeString = "AM";
      private Timer timer;
      private PropertyGrid propertyGrid;
      private bool weHaveGridFocus = true;

      // Designer controls
      private System.ComponentModel.IContainer components = null;
      private ComboBox playSpeedComboBox;
      private Label colorSectionLabel;
      public ComboBox colorSectionList;
      private Label playSpeedLabel;
      public Button skipBackButton;
      public Button skipForwardButton;
      private Button pauseButton;
      private Button playButton;
      public Label timeLabel;
      private Label currentTimeLabel;
      public TrackBar timeTrackBar;
      private PictureBox timeControlIconPB;
      private Label timeControlsLabel;
      private PictureBox pauseImage;

      public TimeCycleControl(PropertyGrid parentProperyGird)
      {
         InitializeComponent();
         propertyGrid = parentProperyGird;
         
      }

      /// <summary>
      /// The timer is not added to components, so Dispose(bool) does not release it; this method
      /// stops and disposes it.
      /// </summary>
      public void CloseShop()
      {
         if (timer != null)
         {
            timer.Stop();
            timer.Dispose();
         }
      }

      public void initalize(string file, int gameType)
      {
         this.gameType = gameType;

         TimeCycleFactory factory = new TimeCycleFactory();

         timeCycleFile = factory.createTimeCycle(gameType);
         
         timeCycleFile.loadFile(file);
         timeCycleFile.setGameType(gameType);
         // Setting the index raises playSpeedComboBox_SelectedIndexChanged, which sets speedMulti
         // to 1.
         playSpeedComboBox.SelectedIndex = 0;

         this.populateSectionList();

         if (colorSectionList.Items.Count != 0)
         {
            // Selecting the first section raises colorSectionList_SelectedIndexChanged, which runs
            // checkTime, so the grid shows data before the first tick.
            colorSectionList.SelectedIndex = 0;
         }
         
         this.initalizeTimer();


      }

      public void initalizeTimer()
      {
         // Timer Init
         timer = new Timer();
         timer.Tick += new EventHandler(this.timer_Tick);
         // At 1000 ms per tick and x60 speed, one in-game hour passes each second.
         timer.Interval = 1000;
         timer.Start();
      }

      private void populateSectionList()
      {
         for (int ii = 0; ii < timeCycleFile.TimeSections.Length; ii++)
         {
            colorSectionList.Items.Add(timeCycleFile.TimeSections[ii].SectionName);
         }
      }

      public void setLanguage(string controlLabel, string play, string pause, string skipf, string skipb, string currentTime, string currentWeater)
      {
         timeControlsLabel.Text = controlLabel;
         playButton.Text = play;
         pauseButton.Text = pause;
         skipForwardButton.Text = skipf;
         skipBackButton.Text = skipb;
         currentTimeLabel.Text = currentTime;
         colorSectionLabel.Text = currentWeater;
      }

      /// <summary>
      /// Overflowing minutes reset to 0 instead of carrying. Every speed (1, 2, 10, 20, 60) divides
      /// 60, so a ticking clock lands exactly on 60 first, e.g. 40 + 20 → next hour, minute 0.
      /// </summary>
      public void checkTime()
      {
         if (minute >= 60)
         {
            hour++;
            minute = 0;
         }
         // Wraps both ways: skipping forward from 23 gives 0, and skipping back from 0 gives -1,
         // which becomes 23.
         if (hour >= 24)
         {
            hour = 0;
         }
         if (hour < 0)
         {
            hour = 23;
         }

         if (hour < 10)
            timeString = "0";
         else
            timeString = "";

         // The hour stays in 24-hour form with an AM/PM suffix: hour 13, minute 5 gives "13:05
         // PM", and hour 9, minute 5 gives "09:05 AM".
         timeString = timeString + hour + ":";

         if (minute < 10)
            timeString += "0";

         timeString += minute;

         if (hour >= 0 && hour < 12)
         {
            timeString += " AM";
         }
         else
         {
            timeString += " PM";
         }

         timeLabel.Text = timeString;

         selectedData = hour;
         // Game type 2 has eight entries per section instead of one per hour. For example, hour 15
         // falls in 12–18 and selects entry 4, and hour 22 selects entry 7.
         if (gameType == 2)
         {
            if (hour >= 0 && hour < 5)
               selectedData = 0;
            else if (hour >= 5 && hour < 6)
               selectedData = 1;
            else if (hour >= 6 && hour < 7)
               selectedData = 2;
            else if (hour >= 7 && hour < 12)
               selectedData = 3;
            else if (hour >= 12 && hour < 19)
               selectedData = 4;
            else if (hour >= 19 && hour < 20)
               selectedData = 5;
            else if (hour >= 20 && hour < 22)
               selectedData = 6;
            else
               selectedData = 7;
         }
         // Entries can be null, such as the trailing empty slot TimeCycleSection keeps, so the
         // grid keeps its previous object then.
         if (timeCycleFile.TimeSections[selectedSection].SectionData[selectedData] != null)
         {
            propertyGrid.SelectedObject = timeCycleFile.TimeSections[selectedSection].SectionData[selectedData];
         }
      }

      public TimeCycleFile CycleFile
      {
         get { return timeCycleFile; }
         set { timeCycleFile = value; }
      }

      public int PlaySpeedMultiplier
      {
         get { return speedMulti; }
         set { speedMulti = value; }
      }

      public Timer TimeTimer
      {
         get { return timer; }
         set { timer = value; }
      }

      public PropertyGrid ParentGrid
      {
         get { return propertyGrid; }
         set { propertyGrid = value; }
      }

      public bool WeHaveGridFocus
      {
         get { return weHaveGridFocus; }
         set { weHaveGridFocus = value; }
      }
      #region Control events and properties
      private void playSpeedComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The index maps to the list items "x1", "x2", "x10", "x20", "x60"; other indices leave
         // the speed unchanged.
         switch (playSpeedComboBox.SelectedIndex)
         {
            case 0:
               {
                  speedMulti = 1;
                  break;
               }
            case 1:
               {
                  speedMulti = 2;
                  break;
               }
            case 2:
               {
                  speedMulti = 10;
                  break;
               }
            case 3:
               {
                  speedMulti = 20;
                  break;
               }
            case 4:
               {
                  speedMulti = 60;
                  break;
               }
            default:
               {
                  break;
               }
         }
      }

      private void colorSectionList_SelectedIndexChanged(object sender, EventArgs e)
      {
         selectedSection = colorSectionList.SelectedIndex;
         checkTime();
      }

      private void timer_Tick(object sender, EventArgs e)
      {
         //if we have focus of the map or window, do the incremental,
         //since our time button could push the camera off course,
         //we'll just disable it and allow the looping like normal
         minute = minute + speedMulti;
         this.checkTime();
      }

      private void timeTrackBar_Scroll(object sender, EventArgs e)
      {
         // The trackbar runs from 0 to 23 and sets only the hour; the minute is kept.
         hour = timeTrackBar.Value;
         this.checkTime();
      }

      private void playButton_Click(object sender, EventArgs e)
      {
         timer.Start();
         // Only one of play and pause is enabled at a time. Play starts disabled in the designer
         // because initalize starts the timer running.
         playButton.Enabled = false;
         pauseButton.Enabled = true;
         pauseImage.Visible = false;
      }

      private void pauseButton_Click(object sender, EventArgs e)
      {
         timer.Stop();
         pauseButton.Enabled = false;
         playButton.Enabled = true;
         pauseImage.Visible = true;
      }

      private void skipBackButton_Click(object sender, EventArgs e)
      {
         hour--;
         this.checkTime();
      }

      private void skipForwardButton_Click(object sender, EventArgs e)
      {
         hour++;
         this.checkTime();
      }
      #endregion

      #region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeCycleControl));
         this.playSpeedComboBox = new System.Windows.Forms.ComboBox();
         this.colorSectionLabel = new System.Windows.Forms.Label();
         this.colorSectionList = new System.Windows.Forms.ComboBox();
         this.playSpeedLabel = new System.Windows.Forms.Label();
         this.timeLabel = new System.Windows.Forms.Label();
         this.currentTimeLabel = new System.Windows.Forms.Label();
         this.timeTrackBar = new System.Windows.Forms.TrackBar();
         this.timeControlsLabel = new System.Windows.Forms.Label();
         this.pauseButton = new System.Windows.Forms.Button();
         this.pauseImage = new System.Windows.Forms.PictureBox();
         this.skipBackButton = new System.Windows.Forms.Button();
         this.skipForwardButton = new System.Windows.Forms.Button();
         this.playButton = new System.Windows.Forms.Button();
         this.timeControlIconPB = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pauseImage)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.timeControlIconPB)).BeginInit();
         this.SuspendLayout();
         // 
         // playSpeedComboBox
         // 
         this.playSpeedComboBox.FormattingEnabled = true;
         this.playSpeedComboBox.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x10",
            "x20",
            "x60"});
         this.playSpeedComboBox.Location = new System.Drawing.Point(84, 53);
         this.playSpeedComboBox.Name = "playSpeedComboBox";
         this.playSpeedComboBox.Size = new System.Drawing.Size(104, 21);
         this.playSpeedComboBox.TabIndex = 56;
         this.playSpeedComboBox.SelectedIndexChanged += new System.EventHandler(this.playSpeedComboBox_SelectedIndexChanged);
         // 
         // colorSectionLabel
         // 
         this.colorSectionLabel.AutoSize = true;
         this.colorSectionLabel.Location = new System.Drawing.Point(6, 81);
         this.colorSectionLabel.Name = "colorSectionLabel";
         this.colorSectionLabel.Size = new System.Drawing.Size(73, 13);
         this.colorSectionLabel.TabIndex = 55;
         this.colorSectionLabel.Text = "Color Section:";
         // 
         // colorSectionList
         // 
         this.colorSectionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.colorSectionList.FormattingEnabled = true;
         this.colorSectionList.Location = new System.Drawing.Point(84, 78);
         this.colorSectionList.Name = "colorSectionList";
         this.colorSectionList.Size = new System.Drawing.Size(190, 21);
         this.colorSectionList.TabIndex = 54;
         this.colorSectionList.SelectedIndexChanged += new System.EventHandler(this.colorSectionList_SelectedIndexChanged);
         // 
         // playSpeedLabel
         // 
         this.playSpeedLabel.AutoSize = true;
         this.playSpeedLabel.Location = new System.Drawing.Point(5, 56);
         this.playSpeedLabel.Name = "playSpeedLabel";
         this.playSpeedLabel.Size = new System.Drawing.Size(64, 13);
         this.playSpeedLabel.TabIndex = 53;
         this.playSpeedLabel.Text = "Play Speed:";
         // 
         // timeLabel
         // 
         this.timeLabel.AutoSize = true;
         this.timeLabel.ForeColor = System.Drawing.Color.Gray;
         this.timeLabel.Location = new System.Drawing.Point(81, 33);
         this.timeLabel.Name = "timeLabel";
         this.timeLabel.Size = new System.Drawing.Size(53, 13);
         this.timeLabel.TabIndex = 48;
         this.timeLabel.Text = "00:00 AM";
         // 
         // currentTimeLabel
         // 
         this.currentTimeLabel.AutoSize = true;
         this.currentTimeLabel.Location = new System.Drawing.Point(5, 33);
         this.currentTimeLabel.Name = "currentTimeLabel";
         this.currentTimeLabel.Size = new System.Drawing.Size(70, 13);
         this.currentTimeLabel.TabIndex = 47;
         this.currentTimeLabel.Text = "Current Time:";
         // 
         // timeTrackBar
         // 
         this.timeTrackBar.BackColor = System.Drawing.SystemColors.Control;
         this.timeTrackBar.Location = new System.Drawing.Point(4, 109);
         this.timeTrackBar.Maximum = 23;
         this.timeTrackBar.Name = "timeTrackBar";
         this.timeTrackBar.Size = new System.Drawing.Size(270, 45);
         this.timeTrackBar.TabIndex = 44;
         this.timeTrackBar.Scroll += new System.EventHandler(this.timeTrackBar_Scroll);
         // 
         // timeControlsLabel
         // 
         this.timeControlsLabel.BackColor = System.Drawing.Color.Silver;
         this.timeControlsLabel.Location = new System.Drawing.Point(30, 6);
         this.timeControlsLabel.Name = "timeControlsLabel";
         this.timeControlsLabel.Size = new System.Drawing.Size(244, 19);
         this.timeControlsLabel.TabIndex = 45;
         this.timeControlsLabel.Text = "Time";
         this.timeControlsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // pauseButton
         // 
         this.pauseButton.BackColor = System.Drawing.SystemColors.Control;
         this.pauseButton.Image = global::TimeCycle.Properties.Resources.media_pause;
         this.pauseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.pauseButton.Location = new System.Drawing.Point(76, 157);
         this.pauseButton.Name = "pauseButton";
         this.pauseButton.Size = new System.Drawing.Size(62, 26);
         this.pauseButton.TabIndex = 50;
         this.pauseButton.Text = "Pause ";
         this.pauseButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.pauseButton.UseVisualStyleBackColor = false;
         this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
         // 
         // pauseImage
         // 
         this.pauseImage.Image = ((System.Drawing.Image)(resources.GetObject("pauseImage.Image")));
         this.pauseImage.Location = new System.Drawing.Point(242, 33);
         this.pauseImage.Name = "pauseImage";
         this.pauseImage.Size = new System.Drawing.Size(32, 32);
         this.pauseImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.pauseImage.TabIndex = 57;
         this.pauseImage.TabStop = false;
         this.pauseImage.Visible = false;
         // 
         // skipBackButton
         // 
         this.skipBackButton.BackColor = System.Drawing.SystemColors.Control;
         this.skipBackButton.Image = global::TimeCycle.Properties.Resources.time_skip_b;
         this.skipBackButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.skipBackButton.Location = new System.Drawing.Point(144, 157);
         this.skipBackButton.Name = "skipBackButton";
         this.skipBackButton.Size = new System.Drawing.Size(62, 26);
         this.skipBackButton.TabIndex = 52;
         this.skipBackButton.Text = "Skip ";
         this.skipBackButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.skipBackButton.UseVisualStyleBackColor = false;
         this.skipBackButton.Click += new System.EventHandler(this.skipBackButton_Click);
         // 
         // skipForwardButton
         // 
         this.skipForwardButton.BackColor = System.Drawing.SystemColors.Control;
         this.skipForwardButton.Image = global::TimeCycle.Properties.Resources.time_skip_f;
         this.skipForwardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.skipForwardButton.Location = new System.Drawing.Point(212, 157);
         this.skipForwardButton.Name = "skipForwardButton";
         this.skipForwardButton.Size = new System.Drawing.Size(62, 26);
         this.skipForwardButton.TabIndex = 51;
         this.skipForwardButton.Text = "Skip ";
         this.skipForwardButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.skipForwardButton.UseVisualStyleBackColor = false;
         this.skipForwardButton.Click += new System.EventHandler(this.skipForwardButton_Click);
         // 
         // playButton
         // 
         this.playButton.BackColor = System.Drawing.SystemColors.Control;
         this.playButton.Enabled = false;
         this.playButton.Image = global::TimeCycle.Properties.Resources.play_16;
         this.playButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.playButton.Location = new System.Drawing.Point(8, 157);
         this.playButton.Name = "playButton";
         this.playButton.Size = new System.Drawing.Size(62, 26);
         this.playButton.TabIndex = 49;
         this.playButton.Text = "Play ";
         this.playButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.playButton.UseVisualStyleBackColor = false;
         this.playButton.Click += new System.EventHandler(this.playButton_Click);
         // 
         // timeControlIconPB
         // 
         this.timeControlIconPB.Image = global::TimeCycle.Properties.Resources.clock;
         this.timeControlIconPB.Location = new System.Drawing.Point(8, 8);
         this.timeControlIconPB.Name = "timeControlIconPB";
         this.timeControlIconPB.Size = new System.Drawing.Size(16, 16);
         this.timeControlIconPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.timeControlIconPB.TabIndex = 46;
         this.timeControlIconPB.TabStop = false;
         // 
         // TimeCycleControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.pauseImage);
         this.Controls.Add(this.playSpeedComboBox);
         this.Controls.Add(this.colorSectionLabel);
         this.Controls.Add(this.colorSectionList);
         this.Controls.Add(this.playSpeedLabel);
         this.Controls.Add(this.skipBackButton);
         this.Controls.Add(this.skipForwardButton);
         this.Controls.Add(this.pauseButton);
         this.Controls.Add(this.playButton);
         this.Controls.Add(this.timeLabel);
         this.Controls.Add(this.currentTimeLabel);
         this.Controls.Add(this.timeTrackBar);
         this.Controls.Add(this.timeControlIconPB);
         this.Controls.Add(this.timeControlsLabel);
         this.Name = "TimeCycleControl";
         this.Size = new System.Drawing.Size(280, 190);
         ((System.ComponentModel.ISupportInitialize)(this.timeTrackBar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pauseImage)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.timeControlIconPB)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

   }
}
