/*
 * Lays out the controls of a device parameter page and the start of a service page. It gives
 * control fields of the form their position, size, caption, numeric range, visibility and enabled
 * state, and attaches event handlers that live elsewhere in the partial class. Child controls are
 * put into containers with Controls.Add, and from then on their Location counts from the container
 * rather than the form. In each numeric block, Maximum and Minimum come before any initial Value,
 * because a NumericUpDown throws when Value falls outside that range. The method reads no data, so
 * every field it touches must already be constructed before it is called.
 */
namespace CompactPumpe  
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Application form class
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works block by block, one control per block, each introduced by a comment naming the
        /// control. A null field stops execution with a NullReferenceException, leaving every later
        /// control at its defaults. Each += adds one more subscription. Calling this method a
        /// second time on the same form would therefore make every wired handler run twice per
        /// event.
        /// </summary>
        private void InitializeParameterLayout()
        {
            //
            //Tab3_chkAutoPress
            //
            this.Tab3_chkAutoPress.Size = new System.Drawing.Size(119, 17);
            // TabIndex ranks a control only against siblings in the same parent container. A value
            // of 75 here does not compete with the 60–63 used by the buttons inside the control
            // panel.
            this.Tab3_chkAutoPress.TabIndex = 75;
            // This is the only check box in this method that carries its own caption instead of a
            // separate Label. Its fixed 119x17 size has to hold both the glyph and this text.
            this.Tab3_chkAutoPress.Text = "Auto pressing mode";
            this.Tab3_chkAutoPress.UseVisualStyleBackColor = true;
            // CheckedChanged is raised for user clicks and also whenever code assigns a different
            // Checked value. Loading a stored setting into this box therefore runs the handler
            // too. Assigning the value it already has raises nothing.
            this.Tab3_chkAutoPress.CheckedChanged += new System.EventHandler(this.Tab3_chkAutoPress_CheckedChanged);
            // 
            // Tab3_btnSetSolenoidHoldValue
            // 
            this.Tab3_btnSetSolenoidHoldValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The solenoid hold button, label and number box form one hidden group below the check
            // box rows. The label is at y=225 and the number box at (5,248). This 94-px button at
            // x=107 starts right of the box, which ends at 5+90=95.
            this.Tab3_btnSetSolenoidHoldValue.Location = new System.Drawing.Point(107, 246);
            // Margin is used only by layout containers such as FlowLayoutPanel or
            // TableLayoutPanel. With the absolute Location used throughout this method, it does
            // not move the control.
            this.Tab3_btnSetSolenoidHoldValue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_btnSetSolenoidHoldValue.Name = "Tab3_btnSetSolenoidHoldValue";
            this.Tab3_btnSetSolenoidHoldValue.Size = new System.Drawing.Size(94, 23);
            // The three solenoid controls take TabIndex 72, 73 and 74. Hidden controls are skipped
            // by Tab, so these numbers only matter once the group is shown.
            this.Tab3_btnSetSolenoidHoldValue.TabIndex = 74;
            this.Tab3_btnSetSolenoidHoldValue.Text = "Set value";
            this.Tab3_btnSetSolenoidHoldValue.UseVisualStyleBackColor = true;
            // A hidden button takes no focus and no clicks. Code has to set Visible to true before
            // it can be used. Its position is already fixed here, so nothing else needs to change
            // at that point.
            this.Tab3_btnSetSolenoidHoldValue.Visible = false;
            // 
            // Tab3_lblSolenoidHoldValue
            // 
            this.Tab3_lblSolenoidHoldValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The label at y=225 sits above the row it captions, unlike the side-by-side pairs
            // elsewhere in this method.
            this.Tab3_lblSolenoidHoldValue.Location = new System.Drawing.Point(4, 225);
            this.Tab3_lblSolenoidHoldValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblSolenoidHoldValue.Name = "Tab3_lblSolenoidHoldValue";
            this.Tab3_lblSolenoidHoldValue.Size = new System.Drawing.Size(169, 13);
            this.Tab3_lblSolenoidHoldValue.TabIndex = 73;
            // The caption's range of 0 to 400 matches the number box below. Its Minimum stays at
            // the NumericUpDown default of 0, and its Maximum is raised to 400.
            this.Tab3_lblSolenoidHoldValue.Text = "Solenoid hold value [0...400]";
            this.Tab3_lblSolenoidHoldValue.Visible = false;
            // 
            // Tab3_numSolenoidHoldValue
            // 
            this.Tab3_numSolenoidHoldValue.Location = new System.Drawing.Point(5, 248);
            this.Tab3_numSolenoidHoldValue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // new decimal(int[]) reads the low, middle and high 32-bit words of a 96-bit integer,
            // then a flags word. With flags 0 there is no scale and no sign, so {400,0,0,0} is
            // simply 400. Without this line the default Maximum of 100 would cap the box.
            this.Tab3_numSolenoidHoldValue.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.Tab3_numSolenoidHoldValue.Name = "Tab3_numSolenoidHoldValue";
            // Ninety pixels wide, the same width as the number boxes in the right column of the
            // parameter panel.
            this.Tab3_numSolenoidHoldValue.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numSolenoidHoldValue.TabIndex = 72;
            this.Tab3_numSolenoidHoldValue.Visible = false;
            // 
            // Tab3_chkOperatingSensorProcessData
            // 
            this.Tab3_chkOperatingSensorProcessData.AutoSize = true;
            // Starts disabled, so the user cannot toggle it. Code can still change Checked, and
            // that still raises CheckedChanged and runs the handler wired at the end of this
            // block.
            this.Tab3_chkOperatingSensorProcessData.Enabled = false;
            // ImeMode.NoControl leaves the input method editor state alone when this control has
            // focus.
            this.Tab3_chkOperatingSensorProcessData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The check box rows sit at x=6, 20 px apart, from sensorless control at y=20 down to
            // this one at y=120. Each caption Label is placed at x=22 or 23 on the same y, just
            // past the 15-px-wide glyph.
            this.Tab3_chkOperatingSensorProcessData.Location = new System.Drawing.Point(6, 120);
            this.Tab3_chkOperatingSensorProcessData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkOperatingSensorProcessData.Name = "Tab3_chkOperatingSensorProcessData";
            // With AutoSize on and no Text, the box is just the 15x14 glyph. The visible caption
            // comes from the Label beside it.
            this.Tab3_chkOperatingSensorProcessData.Size = new System.Drawing.Size(15, 14);
            // Check box TabIndex values rise in steps of 2, from 59 for the top row to 69 for this
            // bottom row. Their captions take the even numbers in between. Tab therefore moves
            // down the list in screen order.
            this.Tab3_chkOperatingSensorProcessData.TabIndex = 69;
            this.Tab3_chkOperatingSensorProcessData.UseVisualStyleBackColor = true;
            this.Tab3_chkOperatingSensorProcessData.CheckedChanged += new System.EventHandler(this.Tab3_chkOperatingSensorProcessData_CheckedChanged);
            // 
            // Tab3_lblOperatingSensorProcessData
            // 
            this.Tab3_lblOperatingSensorProcessData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // AutoSize stays at its default of false, so the 170x17 box fixes the caption area and
            // wider text is cut off. Clicking the label does not toggle the check box beside it,
            // because the label is a separate control.
            this.Tab3_lblOperatingSensorProcessData.Location = new System.Drawing.Point(22, 120);
            this.Tab3_lblOperatingSensorProcessData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblOperatingSensorProcessData.Name = "Tab3_lblOperatingSensorProcessData";
            this.Tab3_lblOperatingSensorProcessData.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblOperatingSensorProcessData.TabIndex = 68;
            // The text is the only cue for what this unlabelled check box controls.
            this.Tab3_lblOperatingSensorProcessData.Text = "Operating sensor process data log";
            // 
            // Tab3_chkCurrentProcessData
            // 
            this.Tab3_chkCurrentProcessData.AutoSize = true;
            this.Tab3_chkCurrentProcessData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The current process data row is at y=100, 20 px below the extended curve log row.
            this.Tab3_chkCurrentProcessData.Location = new System.Drawing.Point(6, 100);
            this.Tab3_chkCurrentProcessData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkCurrentProcessData.Name = "Tab3_chkCurrentProcessData";
            this.Tab3_chkCurrentProcessData.Size = new System.Drawing.Size(15, 14);
            this.Tab3_chkCurrentProcessData.TabIndex = 67;
            this.Tab3_chkCurrentProcessData.UseVisualStyleBackColor = true;
            // Each check box in this group has its own handler. Changing one box runs only the
            // handler wired to it.
            this.Tab3_chkCurrentProcessData.CheckedChanged += new System.EventHandler(this.Tab3_chkCurrentProcessData_CheckedChanged);
            // 
            // Tab3_lblCurrentProcessData
            // 
            this.Tab3_lblCurrentProcessData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblCurrentProcessData.Location = new System.Drawing.Point(23, 100);
            this.Tab3_lblCurrentProcessData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblCurrentProcessData.Name = "Tab3_lblCurrentProcessData";
            this.Tab3_lblCurrentProcessData.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblCurrentProcessData.TabIndex = 66;
            // This caption pairs with the check box at y=100 by position alone. Nothing links the
            // two controls in code.
            this.Tab3_lblCurrentProcessData.Text = "Current process data log";
            // 
            // Tab3_chkExtendedCurveLog
            // 
            this.Tab3_chkExtendedCurveLog.AutoSize = true;
            this.Tab3_chkExtendedCurveLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The extended curve log row is at y=80, the fourth of the six rows.
            this.Tab3_chkExtendedCurveLog.Location = new System.Drawing.Point(6, 80);
            this.Tab3_chkExtendedCurveLog.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkExtendedCurveLog.Name = "Tab3_chkExtendedCurveLog";
            this.Tab3_chkExtendedCurveLog.Size = new System.Drawing.Size(15, 14);
            this.Tab3_chkExtendedCurveLog.TabIndex = 65;
            this.Tab3_chkExtendedCurveLog.UseVisualStyleBackColor = true;
            // Like its neighbours, this handler also runs when code changes Checked, not only on
            // user clicks.
            this.Tab3_chkExtendedCurveLog.CheckedChanged += new System.EventHandler(this.Tab3_chkExtendedCurveLog_CheckedChanged);
            // 
            // Tab3_lblExtendedCurveLog
            // 
            this.Tab3_lblExtendedCurveLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblExtendedCurveLog.Location = new System.Drawing.Point(23, 80);
            this.Tab3_lblExtendedCurveLog.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblExtendedCurveLog.Name = "Tab3_lblExtendedCurveLog";
            this.Tab3_lblExtendedCurveLog.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblExtendedCurveLog.TabIndex = 64;
            this.Tab3_lblExtendedCurveLog.Text = "Extended curve log";
            // 
            // Tab3_chkCuttDetection
            // 
            this.Tab3_chkCuttDetection.AutoSize = true;
            this.Tab3_chkCuttDetection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The cutting detection row is at y=60, between force control and extended curve log.
            this.Tab3_chkCuttDetection.Location = new System.Drawing.Point(6, 60);
            this.Tab3_chkCuttDetection.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkCuttDetection.Name = "Tab3_chkCuttDetection";
            this.Tab3_chkCuttDetection.Size = new System.Drawing.Size(15, 14);
            this.Tab3_chkCuttDetection.TabIndex = 63;
            this.Tab3_chkCuttDetection.UseVisualStyleBackColor = true;
            // Wired the same way as the other rows: one box, one handler.
            this.Tab3_chkCuttDetection.CheckedChanged += new System.EventHandler(this.Tab3_chkCuttDetection_CheckedChanged);
            // 
            // Tab3_lblCuttDetection
            // 
            this.Tab3_lblCuttDetection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblCuttDetection.Location = new System.Drawing.Point(22, 60);
            this.Tab3_lblCuttDetection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblCuttDetection.Name = "Tab3_lblCuttDetection";
            this.Tab3_lblCuttDetection.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblCuttDetection.TabIndex = 62;
            // The caption is 170 px wide and ends at x=192.
            this.Tab3_lblCuttDetection.Text = "Cutting process detection";
            // 
            // Tab3_chkForceControl
            // 
            this.Tab3_chkForceControl.AutoSize = true;
            // Force control also starts disabled. Like the operating sensor box, its handler can
            // still run whenever code changes Checked.
            this.Tab3_chkForceControl.Enabled = false;
            this.Tab3_chkForceControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_chkForceControl.Location = new System.Drawing.Point(6, 40);
            this.Tab3_chkForceControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkForceControl.Name = "Tab3_chkForceControl";
            this.Tab3_chkForceControl.Size = new System.Drawing.Size(15, 14);
            this.Tab3_chkForceControl.TabIndex = 61;
            this.Tab3_chkForceControl.UseVisualStyleBackColor = true;
            // While the box stays disabled, only a change made by code reaches this handler.
            this.Tab3_chkForceControl.CheckedChanged += new System.EventHandler(this.Tab3_chkForceControl_CheckedChanged);
            // 
            // Tab3_lblForceControl
            // 
            this.Tab3_lblForceControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblForceControl.Location = new System.Drawing.Point(22, 40);
            this.Tab3_lblForceControl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblForceControl.Name = "Tab3_lblForceControl";
            this.Tab3_lblForceControl.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblForceControl.TabIndex = 60;
            // Caption for the disabled force control row at y=40. A Label's Enabled state is
            // independent, so this text is drawn normally.
            this.Tab3_lblForceControl.Text = "Force control";
            // 
            // Tab3_chkSensorlessControl
            // 
            this.Tab3_chkSensorlessControl.AutoSize = true;
            this.Tab3_chkSensorlessControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Sensorless control is the top row at y=20. It has the lowest TabIndex of the check
            // boxes, 59, so it is the first of them to take focus.
            this.Tab3_chkSensorlessControl.Location = new System.Drawing.Point(6, 20);
            this.Tab3_chkSensorlessControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkSensorlessControl.Name = "Tab3_chkSensorlessControl";
            this.Tab3_chkSensorlessControl.Size = new System.Drawing.Size(15, 14);
            this.Tab3_chkSensorlessControl.TabIndex = 59;
            this.Tab3_chkSensorlessControl.UseVisualStyleBackColor = true;
            // The last of the six CheckedChanged handlers in this group.
            this.Tab3_chkSensorlessControl.CheckedChanged += new System.EventHandler(this.Tab3_chkSensorlessControl_CheckedChanged);
            // 
            // Tab3_lblSensorlessControl
            // 
            this.Tab3_lblSensorlessControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblSensorlessControl.Location = new System.Drawing.Point(22, 20);
            this.Tab3_lblSensorlessControl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblSensorlessControl.Name = "Tab3_lblSensorlessControl";
            this.Tab3_lblSensorlessControl.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblSensorlessControl.TabIndex = 58;
            this.Tab3_lblSensorlessControl.Text = "Sensorless control";
            //
            // pnlControl
            //
            this.pnlControl.Controls.Add(this.btnReadValFile);
            // Each Add makes the panel the control's parent. A control can have only one parent,
            // so adding one that already sits in another container moves it there.
            this.pnlControl.Controls.Add(this.btnSaveValFile);
            this.pnlControl.Controls.Add(this.btnReadVal);
            this.pnlControl.Controls.Add(this.btnSaveVal);
            this.pnlControl.Controls.Add(this.Tab3_lblValveAdjust);
            this.pnlControl.Controls.Add(this.Tab3_chkValveAdjust);
            // At x=641 the panel sits right of the parameter panel. That panel starts at x=6 and
            // is 630 wide, so it ends at 636, leaving a 5-px gap. Both panels share y=3 as their
            // top edge.
            this.pnlControl.Location = new System.Drawing.Point(641, 3);
            this.pnlControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlControl.Name = "pnlControl";
            // Padding reserves space inside the panel for docked or layout-managed children. The
            // buttons here use fixed Location values instead.
            this.pnlControl.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The 176-px height fits the lowest child. The valve adjust row starts at y=152 and
            // its 17-px label ends at 169.
            this.pnlControl.Size = new System.Drawing.Size(205, 176);
            this.pnlControl.TabIndex = 4;
            // With TabStop false, the panel itself is left out of the Tab cycle and focus moves
            // straight to its buttons.
            this.pnlControl.TabStop = false;
            this.pnlControl.Text = "Control";
            //
            // btnReadValFile
            //
            this.btnReadValFile.Location = new System.Drawing.Point(7, 107);
            // With the panel at (641,3), the button's (7,107) places it at about (648,110) on the
            // page, plus the panel's border offset. The four buttons stack at y=20, 49, 78 and
            // 107, 29 px apart, so each 23-px button leaves a 6-px gap.
            this.btnReadValFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnReadValFile.Name = "btnReadValFile";
            // A width of 194 at x=7 ends at 201, 4 px inside the 205-px panel. All four buttons
            // share this size.
            this.btnReadValFile.Size = new System.Drawing.Size(194, 23);
            // TabIndex runs 60 for reading from the device, 61 saving to the device, 62 saving to
            // file and 63 reading from file. This follows the buttons' top-to-bottom order, not
            // the order this method configures them in.
            this.btnReadValFile.TabIndex = 63;
            this.btnReadValFile.Text = "Read values from file";
            this.btnReadValFile.UseVisualStyleBackColor = true;
            // This Click handler and those on the three buttons below run only while the button is
            // enabled and visible. The handler methods are members of this partial class.
            this.btnReadValFile.Click += new System.EventHandler(this.btnReadValFile_Click);
            //
            // btnSaveValFile
            //
            this.btnSaveValFile.Location = new System.Drawing.Point(7, 78);
            this.btnSaveValFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSaveValFile.Name = "btnSaveValFile";
            this.btnSaveValFile.Size = new System.Drawing.Size(194, 23);
            this.btnSaveValFile.TabIndex = 62;
            this.btnSaveValFile.Text = "Save values to file";
            this.btnSaveValFile.UseVisualStyleBackColor = true;
            this.btnSaveValFile.Click += new System.EventHandler(this.btnSaveValFile_Click);
            //
            // btnReadVal
            //
            this.btnReadVal.Location = new System.Drawing.Point(7, 20);
            // Read from device is the top button at y=20 and is first in Tab order inside the
            // panel.
            this.btnReadVal.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnReadVal.Name = "btnReadVal";
            this.btnReadVal.Size = new System.Drawing.Size(194, 23);
            this.btnReadVal.TabIndex = 60;
            this.btnReadVal.Text = "Read values from device";
            this.btnReadVal.UseVisualStyleBackColor = true;
            this.btnReadVal.Click += new System.EventHandler(this.btnReadVal_Click);
            //
            // btnSaveVal
            //
            this.btnSaveVal.Location = new System.Drawing.Point(7, 49);
            // Save to device sits second at y=49, directly under the read button.
            this.btnSaveVal.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSaveVal.Name = "btnSaveVal";
            this.btnSaveVal.Size = new System.Drawing.Size(194, 23);
            this.btnSaveVal.TabIndex = 61;
            this.btnSaveVal.Text = "Save values to device";
            this.btnSaveVal.UseVisualStyleBackColor = true;
            this.btnSaveVal.Click += new System.EventHandler(this.btnSaveVal_Click);
            // 
            // Tab3_lblValveAdjust
            // 
            this.Tab3_lblValveAdjust.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The label at x=26 sits right of the valve adjust check box at x=6 on the same y=152
            // row. Both start hidden.
            this.Tab3_lblValveAdjust.Location = new System.Drawing.Point(26, 152);
            this.Tab3_lblValveAdjust.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblValveAdjust.Name = "Tab3_lblValveAdjust";
            this.Tab3_lblValveAdjust.Size = new System.Drawing.Size(170, 17);
            this.Tab3_lblValveAdjust.TabIndex = 59;
            this.Tab3_lblValveAdjust.Text = "Set valve adjust parameter";
            this.Tab3_lblValveAdjust.Visible = false;
            // 
            // Tab3_chkValveAdjust
            // 
            this.Tab3_chkValveAdjust.AutoSize = true;
            // SystemColors.MenuHighlight is looked up from the current Windows colour scheme, so
            // the shade follows the user's theme rather than a fixed colour.
            this.Tab3_chkValveAdjust.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.Tab3_chkValveAdjust.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_chkValveAdjust.Location = new System.Drawing.Point(6, 152);
            this.Tab3_chkValveAdjust.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_chkValveAdjust.Name = "Tab3_chkValveAdjust";
            this.Tab3_chkValveAdjust.Size = new System.Drawing.Size(15, 14);
            // TabIndex 43 is below the buttons' 60 to 63. If this box is made visible, it becomes
            // the first Tab stop in the panel even though it sits at the bottom.
            this.Tab3_chkValveAdjust.TabIndex = 43;
            this.Tab3_chkValveAdjust.UseVisualStyleBackColor = true;
            this.Tab3_chkValveAdjust.Visible = false;
            //
            // pnlSingleParam
            //
            this.pnlSingleParam.Controls.Add(this.PRM_numClampingTolerance);
            // The Add calls run from PRM_numClampingTolerance, with TabIndex 93, down to the
            // device characteristics label, with TabIndex 6. Tab order comes from TabIndex, with
            // collection order only breaking ties, so reordering these calls does not change it.
            this.pnlSingleParam.Controls.Add(this.PRM_numCorrelationFactor);
            this.pnlSingleParam.Controls.Add(this.PRM_txtDeviceExtName1);
            this.pnlSingleParam.Controls.Add(this.PRM_lblDeviceExtName1);
            this.pnlSingleParam.Controls.Add(this.PRM_txtDeviceExtNumber1);
            this.pnlSingleParam.Controls.Add(this.PRM_lblDeviceExtNumber1);
            this.pnlSingleParam.Controls.Add(this.numServoOverrunTimeMax);
            this.pnlSingleParam.Controls.Add(this.lblServoOverrunMax);
            this.pnlSingleParam.Controls.Add(this.Tab3_numDesiredValueSlope);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblDesiredValueSlope);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblClampingForceTol);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblCorrelationFactor);
            this.pnlSingleParam.Controls.Add(this.Tab3_numPistonDiameter);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblPistonDiameter);
            this.pnlSingleParam.Controls.Add(this.Tab3_numDesiredCurrentReference);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblDesiredCurrentReference);
            this.pnlSingleParam.Controls.Add(this.txtDevName);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblDevName);
            this.pnlSingleParam.Controls.Add(this.Tab3_numDeviceOverrunTime);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblDeviceOverrunTime);
            this.pnlSingleParam.Controls.Add(this.Tab3_numHoldTime);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblHoldTime);
            this.pnlSingleParam.Controls.Add(this.lblAllowPressure);
            this.pnlSingleParam.Controls.Add(this.checkBox2);
            this.pnlSingleParam.Controls.Add(this.numPressureCusMax);
            this.pnlSingleParam.Controls.Add(this.lblCusPressureMax);
            this.pnlSingleParam.Controls.Add(this.numPressureCusMin);
            this.pnlSingleParam.Controls.Add(this.lblCusPressureMin);
            this.pnlSingleParam.Controls.Add(this.numDeriveLow);
            this.pnlSingleParam.Controls.Add(this.label2);
            this.pnlSingleParam.Controls.Add(this.numDeriveHigh);
            this.pnlSingleParam.Controls.Add(this.label3);
            this.pnlSingleParam.Controls.Add(this.checkBox1);
            this.pnlSingleParam.Controls.Add(this.numServoOverrunTime);
            this.pnlSingleParam.Controls.Add(this.lblServoOverrun);
            this.pnlSingleParam.Controls.Add(this.numCurrent_Limit);
            this.pnlSingleParam.Controls.Add(this.lblMaxOpCurr);
            this.pnlSingleParam.Controls.Add(this.numPressure);
            this.pnlSingleParam.Controls.Add(this.label5);
            this.pnlSingleParam.Controls.Add(this.dtServiceDate);
            this.pnlSingleParam.Controls.Add(this.numServiceLimit);
            this.pnlSingleParam.Controls.Add(this.numericUpDown16);
            this.pnlSingleParam.Controls.Add(this.numDS1000Bar);
            this.pnlSingleParam.Controls.Add(this.numPressureLimitH);
            this.pnlSingleParam.Controls.Add(this.lblMaxPressure);
            this.pnlSingleParam.Controls.Add(this.numPressureLimitL);
            this.pnlSingleParam.Controls.Add(this.lblMinPressure);
            this.pnlSingleParam.Controls.Add(this.numPowerOffTime);
            this.pnlSingleParam.Controls.Add(this.lblStandby);
            this.pnlSingleParam.Controls.Add(this.numMaxAWY);
            this.pnlSingleParam.Controls.Add(this.label47);
            this.pnlSingleParam.Controls.Add(this.numMaxAWG);
            this.pnlSingleParam.Controls.Add(this.label46);
            this.pnlSingleParam.Controls.Add(this.numMinAWG);
            this.pnlSingleParam.Controls.Add(this.label45);
            this.pnlSingleParam.Controls.Add(this.numMinAWY);
            this.pnlSingleParam.Controls.Add(this.label44);
            this.pnlSingleParam.Controls.Add(this.numMinAW);
            this.pnlSingleParam.Controls.Add(this.label39);
            this.pnlSingleParam.Controls.Add(this.numTemperatureLimitMax);
            this.pnlSingleParam.Controls.Add(this.lblOpTempMax);
            this.pnlSingleParam.Controls.Add(this.numTemperatureLimitMin);
            this.pnlSingleParam.Controls.Add(this.lblOpTempMin);
            this.pnlSingleParam.Controls.Add(this.lblSevice);
            this.pnlSingleParam.Controls.Add(this.lblServiceInterval);
            this.pnlSingleParam.Controls.Add(this.numLimitVoltage);
            this.pnlSingleParam.Controls.Add(this.lblUBatMin);
            this.pnlSingleParam.Controls.Add(this.numWarningVoltage);
            this.pnlSingleParam.Controls.Add(this.lblUBatWarning);
            this.pnlSingleParam.Controls.Add(this.numMaxOperatingTime);
            this.pnlSingleParam.Controls.Add(this.label6);
            this.pnlSingleParam.Controls.Add(this.txtDevCharacteristics);
            this.pnlSingleParam.Controls.Add(this.Tab3_lblDevCharacteristics);
            // The panel spans (6,3) to (636,458) on the page. Its children form two columns:
            // labels at x≈4–7 with inputs at x=192 on the left, and labels at x=338 with inputs at
            // x=529 on the right.
            this.pnlSingleParam.Location = new System.Drawing.Point(6, 3);
            this.pnlSingleParam.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlSingleParam.Name = "pnlSingleParam";
            this.pnlSingleParam.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The right column's last input, the device overrun box, starts at y=430 and is 20 px
            // high. It ends at 450, inside the 455-px height.
            this.pnlSingleParam.Size = new System.Drawing.Size(630, 455);
            this.pnlSingleParam.TabIndex = 3;
            // TabStop false keeps the panel itself out of the Tab cycle; only its children take
            // focus.
            this.pnlSingleParam.TabStop = false;
            this.pnlSingleParam.Text = "Device parameters:";
            //
            // PRM_numClampingTolerance
            //
            this.PRM_numClampingTolerance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // Clamping tolerance is the right-column row at y=215, between the correlation factor
            // at 190 and the current reference at 239.
            this.PRM_numClampingTolerance.Location = new System.Drawing.Point(529, 215);
            this.PRM_numClampingTolerance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Maximum has to be raised to 1000 before Value becomes 150. With the default Maximum
            // of 100 still in place, assigning 150 would throw ArgumentOutOfRangeException.
            // Minimum stays 0.
            this.PRM_numClampingTolerance.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.PRM_numClampingTolerance.Name = "PRM_numClampingTolerance";
            this.PRM_numClampingTolerance.Size = new System.Drawing.Size(90, 20);
            this.PRM_numClampingTolerance.TabIndex = 93;
            // Holds 150 until code assigns another value. Any value assigned must lie between 0
            // and 1000.
            this.PRM_numClampingTolerance.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            //
            // PRM_numCorrelationFactor
            //
            this.PRM_numCorrelationFactor.DecimalPlaces = 4;
            // The flags word keeps the decimal scale in bits 16 to 23. 262144 is 4 shifted left by
            // 16, so this value is 1 / 10^4 = 0.0001, one step in the last of the four displayed
            // decimals. Moving from 1.0000 to 2.0000 with the arrows takes 10000 steps.
            this.PRM_numCorrelationFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.PRM_numCorrelationFactor.Location = new System.Drawing.Point(529, 190);
            this.PRM_numCorrelationFactor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The range is 0 to 10, with Minimum left at its default. Setting Maximum before Value
            // is not required here, since 1 is already inside the default range.
            this.PRM_numCorrelationFactor.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PRM_numCorrelationFactor.Name = "PRM_numCorrelationFactor";
            this.PRM_numCorrelationFactor.Size = new System.Drawing.Size(90, 20);
            this.PRM_numCorrelationFactor.TabIndex = 92;
            // Starts at 1, shown as 1.0000 because of the four decimal places.
            this.PRM_numCorrelationFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // PRM_txtDeviceExtName1
            //
            this.PRM_txtDeviceExtName1.Location = new System.Drawing.Point(192, 60);
            this.PRM_txtDeviceExtName1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // MaxLength 20 limits typing and pasting only. Text assigned by code is not truncated,
            // so a longer string set from elsewhere appears in full.
            this.PRM_txtDeviceExtName1.MaxLength = 20;
            this.PRM_txtDeviceExtName1.Name = "PRM_txtDeviceExtName1";
            this.PRM_txtDeviceExtName1.Size = new System.Drawing.Size(94, 20);
            this.PRM_txtDeviceExtName1.TabIndex = 91;
            //
            // PRM_lblDeviceExtName1
            //
            this.PRM_lblDeviceExtName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Left-column labels sit at x=6 or 7, with their input at x=192. This label is 3 px
            // lower (63) than its 20-px box at y=60, which centres its 14-px text: (20−14)/2 = 3.
            this.PRM_lblDeviceExtName1.Location = new System.Drawing.Point(7, 63);
            this.PRM_lblDeviceExtName1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PRM_lblDeviceExtName1.Name = "PRM_lblDeviceExtName1";
            this.PRM_lblDeviceExtName1.Size = new System.Drawing.Size(168, 14);
            this.PRM_lblDeviceExtName1.TabIndex = 90;
            this.PRM_lblDeviceExtName1.Text = "Tool-Text1:";
            //
            // PRM_txtDeviceExtNumber1
            //
            this.PRM_txtDeviceExtNumber1.Location = new System.Drawing.Point(192, 84);
            // The second tool text row sits 24 px below the first, at y=84.
            this.PRM_txtDeviceExtNumber1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Same 20-character typing limit as the first tool text, with the same exemption for
            // text set by code.
            this.PRM_txtDeviceExtNumber1.MaxLength = 20;
            this.PRM_txtDeviceExtNumber1.Name = "PRM_txtDeviceExtNumber1";
            this.PRM_txtDeviceExtNumber1.Size = new System.Drawing.Size(94, 20);
            this.PRM_txtDeviceExtNumber1.TabIndex = 89;
            //
            // PRM_lblDeviceExtNumber1
            //
            this.PRM_lblDeviceExtNumber1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PRM_lblDeviceExtNumber1.Location = new System.Drawing.Point(7, 87);
            this.PRM_lblDeviceExtNumber1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PRM_lblDeviceExtNumber1.Name = "PRM_lblDeviceExtNumber1";
            this.PRM_lblDeviceExtNumber1.Size = new System.Drawing.Size(164, 14);
            this.PRM_lblDeviceExtNumber1.TabIndex = 88;
            this.PRM_lblDeviceExtNumber1.Text = "Tool-Text2:";
            //
            // numServoOverrunTimeMax
            //
            this.numServoOverrunTimeMax.Location = new System.Drawing.Point(529, 357);
            this.numServoOverrunTimeMax.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Runback time max accepts 0 to 65000 ms. It sits at y=357, 24 px above the runback
            // time box at y=381, which has the same range.
            this.numServoOverrunTimeMax.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.numServoOverrunTimeMax.Name = "numServoOverrunTimeMax";
            this.numServoOverrunTimeMax.Size = new System.Drawing.Size(90, 20);
            this.numServoOverrunTimeMax.TabIndex = 87;
            //
            // lblServoOverrunMax
            //
            this.lblServoOverrunMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServoOverrunMax.Location = new System.Drawing.Point(338, 359);
            this.lblServoOverrunMax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblServoOverrunMax.Name = "lblServoOverrunMax";
            this.lblServoOverrunMax.Size = new System.Drawing.Size(169, 13);
            this.lblServoOverrunMax.TabIndex = 86;
            this.lblServoOverrunMax.Text = "Runback time max.[ms]:";
            //
            // Tab3_numDesiredValueSlope
            //
            this.Tab3_numDesiredValueSlope.Location = new System.Drawing.Point(529, 263);
            this.Tab3_numDesiredValueSlope.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // No Minimum or Maximum is set, so the slope keeps the NumericUpDown defaults of 0 to
            // 100 in whole steps. Code assigning a value above 100 gets an
            // ArgumentOutOfRangeException rather than a clipped value.
            this.Tab3_numDesiredValueSlope.Name = "Tab3_numDesiredValueSlope";
            this.Tab3_numDesiredValueSlope.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numDesiredValueSlope.TabIndex = 85;
            //
            // Tab3_lblDesiredValueSlope
            //
            this.Tab3_lblDesiredValueSlope.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblDesiredValueSlope.Location = new System.Drawing.Point(338, 265);
            this.Tab3_lblDesiredValueSlope.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblDesiredValueSlope.Name = "Tab3_lblDesiredValueSlope";
            this.Tab3_lblDesiredValueSlope.Size = new System.Drawing.Size(169, 16);
            this.Tab3_lblDesiredValueSlope.TabIndex = 84;
            this.Tab3_lblDesiredValueSlope.Text = "Desired value slope [cnt.]:";
            //
            // Tab3_lblClampingForceTol
            //
            this.Tab3_lblClampingForceTol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // These captions belong to the clamping tolerance and correlation factor boxes
            // configured at the top of the panel's blocks. They pair by y: 218 with 215, and 193
            // with 190.
            this.Tab3_lblClampingForceTol.Location = new System.Drawing.Point(338, 218);
            this.Tab3_lblClampingForceTol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblClampingForceTol.Name = "Tab3_lblClampingForceTol";
            this.Tab3_lblClampingForceTol.Size = new System.Drawing.Size(169, 14);
            this.Tab3_lblClampingForceTol.TabIndex = 80;
            this.Tab3_lblClampingForceTol.Text = "Clamping force tol. SK-T [N]:";
            //
            // Tab3_lblCorrelationFactor
            //
            this.Tab3_lblCorrelationFactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblCorrelationFactor.Location = new System.Drawing.Point(338, 193);
            this.Tab3_lblCorrelationFactor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblCorrelationFactor.Name = "Tab3_lblCorrelationFactor";
            this.Tab3_lblCorrelationFactor.Size = new System.Drawing.Size(169, 16);
            this.Tab3_lblCorrelationFactor.TabIndex = 78;
            this.Tab3_lblCorrelationFactor.Text = "Correlation factor:";
            //
            // Tab3_numPistonDiameter
            //
            this.Tab3_numPistonDiameter.DecimalPlaces = 1;
            // Flags 65536 is 1 shifted left by 16, which is scale 1, so the increment is 0.1 and
            // matches the single decimal place. The current and voltage boxes use the same
            // {1,0,0,65536} step.
            this.Tab3_numPistonDiameter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // This box shares y=286 with its label. In most other right-column rows the label sits
            // 2 or 3 px lower than its box.
            this.Tab3_numPistonDiameter.Location = new System.Drawing.Point(529, 286);
            this.Tab3_numPistonDiameter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Tab3_numPistonDiameter.Name = "Tab3_numPistonDiameter";
            this.Tab3_numPistonDiameter.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numPistonDiameter.TabIndex = 77;
            // Shows as 10.0. With no Maximum set, the diameter is limited to 0.0 through 100.0.
            this.Tab3_numPistonDiameter.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // Tab3_lblPistonDiameter
            //
            this.Tab3_lblPistonDiameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblPistonDiameter.Location = new System.Drawing.Point(338, 286);
            this.Tab3_lblPistonDiameter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblPistonDiameter.Name = "Tab3_lblPistonDiameter";
            this.Tab3_lblPistonDiameter.Size = new System.Drawing.Size(169, 14);
            this.Tab3_lblPistonDiameter.TabIndex = 76;
            this.Tab3_lblPistonDiameter.Text = "Device piston diameter [mm]:";
            //
            // Tab3_numDesiredCurrentReference
            //
            this.Tab3_numDesiredCurrentReference.DecimalPlaces = 1;
            this.Tab3_numDesiredCurrentReference.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Tab3_numDesiredCurrentReference.Location = new System.Drawing.Point(529, 239);
            this.Tab3_numDesiredCurrentReference.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Range 0 to 120.0 A in steps of 0.1, so 1200 arrow steps span it.
            this.Tab3_numDesiredCurrentReference.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.Tab3_numDesiredCurrentReference.Name = "Tab3_numDesiredCurrentReference";
            this.Tab3_numDesiredCurrentReference.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numDesiredCurrentReference.TabIndex = 75;
            //
            // Tab3_lblDesiredCurrentReference
            //
            this.Tab3_lblDesiredCurrentReference.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblDesiredCurrentReference.Location = new System.Drawing.Point(338, 242);
            this.Tab3_lblDesiredCurrentReference.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblDesiredCurrentReference.Name = "Tab3_lblDesiredCurrentReference";
            this.Tab3_lblDesiredCurrentReference.Size = new System.Drawing.Size(169, 16);
            this.Tab3_lblDesiredCurrentReference.TabIndex = 74;
            this.Tab3_lblDesiredCurrentReference.Text = "Desired current reference [A]:";
            //
            // txtDevName
            //
            this.txtDevName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // Device name heads the left column at y=13. Its ControlLightLight background is a
            // system colour that follows the Windows theme.
            this.txtDevName.Location = new System.Drawing.Point(192, 13);
            this.txtDevName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Typing is limited to 12 characters, fewer than the 20 allowed in the tool text
            // boxes. As with those, text set by code is not cut to this length.
            this.txtDevName.MaxLength = 12;
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(94, 20);
            this.txtDevName.TabIndex = 73;
            //
            // Tab3_lblDevName
            //
            this.Tab3_lblDevName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // This caption is 19 px tall and starts 3 px below the box at y=13.
            this.Tab3_lblDevName.Location = new System.Drawing.Point(6, 16);
            this.Tab3_lblDevName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblDevName.Name = "Tab3_lblDevName";
            this.Tab3_lblDevName.Size = new System.Drawing.Size(165, 19);
            this.Tab3_lblDevName.TabIndex = 72;
            this.Tab3_lblDevName.Text = "Device Name:";
            //
            // Tab3_numDeviceOverrunTime
            //
            this.Tab3_numDeviceOverrunTime.Location = new System.Drawing.Point(529, 430);
            this.Tab3_numDeviceOverrunTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Device overrun time is the bottom right row at y=430 and accepts 0 to 65000 ms.
            this.Tab3_numDeviceOverrunTime.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.Tab3_numDeviceOverrunTime.Name = "Tab3_numDeviceOverrunTime";
            this.Tab3_numDeviceOverrunTime.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numDeviceOverrunTime.TabIndex = 71;
            //
            // Tab3_lblDeviceOverrunTime
            //
            this.Tab3_lblDeviceOverrunTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblDeviceOverrunTime.Location = new System.Drawing.Point(338, 432);
            this.Tab3_lblDeviceOverrunTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblDeviceOverrunTime.Name = "Tab3_lblDeviceOverrunTime";
            this.Tab3_lblDeviceOverrunTime.Size = new System.Drawing.Size(169, 13);
            this.Tab3_lblDeviceOverrunTime.TabIndex = 70;
            this.Tab3_lblDeviceOverrunTime.Text = "Device overrun time [ms]:";
            //
            // Tab3_numHoldTime
            //
            this.Tab3_numHoldTime.Location = new System.Drawing.Point(529, 406);
            this.Tab3_numHoldTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Pressure hold time, one row above at y=406, has the same 0 to 65000 ms range.
            this.Tab3_numHoldTime.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.Tab3_numHoldTime.Name = "Tab3_numHoldTime";
            this.Tab3_numHoldTime.Size = new System.Drawing.Size(90, 20);
            this.Tab3_numHoldTime.TabIndex = 69;
            //
            // Tab3_lblHoldTime
            //
            this.Tab3_lblHoldTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Tab3_lblHoldTime.Location = new System.Drawing.Point(338, 410);
            this.Tab3_lblHoldTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblHoldTime.Name = "Tab3_lblHoldTime";
            this.Tab3_lblHoldTime.Size = new System.Drawing.Size(169, 13);
            this.Tab3_lblHoldTime.TabIndex = 68;
            this.Tab3_lblHoldTime.Text = "Pressure hold time [ms]:";
            //
            // lblAllowPressure
            //
            this.lblAllowPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Hidden caption for the hidden checkBox2 on the same y=306 row. At 258 px wide it
            // ends at 263, just left of the box at x=270.
            this.lblAllowPressure.Location = new System.Drawing.Point(5, 306);
            this.lblAllowPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAllowPressure.Name = "lblAllowPressure";
            this.lblAllowPressure.Size = new System.Drawing.Size(258, 16);
            this.lblAllowPressure.TabIndex = 67;
            this.lblAllowPressure.Text = "Desired value adjust enabled";
            this.lblAllowPressure.Visible = false;
            //
            // checkBox2
            //
            this.checkBox2.AutoSize = true;
            this.checkBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox2.Location = new System.Drawing.Point(270, 306);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 66;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            //
            // numPressureCusMax
            //
            this.numPressureCusMax.Location = new System.Drawing.Point(529, 63);
            this.numPressureCusMax.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Maximum 40000 is set first, then Minimum 10, then Value 400. Raising Minimum above
            // the current Value of 0 pulls Value up to 10. Assigning 400 works only because
            // Maximum already exceeds the default of 100.
            this.numPressureCusMax.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.numPressureCusMax.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPressureCusMax.Name = "numPressureCusMax";
            this.numPressureCusMax.Size = new System.Drawing.Size(90, 20);
            this.numPressureCusMax.TabIndex = 65;
            // The min and max adjusting thresholds both start at 400 with identical 10 to 40000
            // ranges. This method sets the two independently.
            this.numPressureCusMax.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            //
            // lblCusPressureMax
            //
            this.lblCusPressureMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // At 187 px this label is wider than the 169 px of its neighbours. It ends at 525, 4
            // px left of the boxes at x=529.
            this.lblCusPressureMax.Location = new System.Drawing.Point(338, 65);
            this.lblCusPressureMax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCusPressureMax.Name = "lblCusPressureMax";
            this.lblCusPressureMax.Size = new System.Drawing.Size(187, 16);
            this.lblCusPressureMax.TabIndex = 64;
            this.lblCusPressureMax.Text = "Adjusting threshold max. [bar] / [N]:";
            //
            // numPressureCusMin
            //
            this.numPressureCusMin.Location = new System.Drawing.Point(529, 37);
            // The minimum threshold sits above the maximum one, at y=37 against 63, just below the
            // desired value box at y=13.
            this.numPressureCusMin.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numPressureCusMin.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            // Same order as the maximum threshold: Maximum first, so that the later Value of 400
            // is in range.
            this.numPressureCusMin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPressureCusMin.Name = "numPressureCusMin";
            this.numPressureCusMin.Size = new System.Drawing.Size(90, 20);
            this.numPressureCusMin.TabIndex = 63;
            this.numPressureCusMin.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            //
            // lblCusPressureMin
            //
            this.lblCusPressureMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCusPressureMin.Location = new System.Drawing.Point(338, 39);
            this.lblCusPressureMin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCusPressureMin.Name = "lblCusPressureMin";
            this.lblCusPressureMin.Size = new System.Drawing.Size(187, 16);
            this.lblCusPressureMin.TabIndex = 62;
            this.lblCusPressureMin.Text = "Adjusting threshold min. [bar] / [N]:";
            //
            // numDeriveLow
            //
            this.numDeriveLow.Location = new System.Drawing.Point(529, 140);
            // Lower and upper control value deviation keep the default range of 0 to 100 in whole
            // steps, matching the percent unit in their captions.
            this.numDeriveLow.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numDeriveLow.Name = "numDeriveLow";
            this.numDeriveLow.Size = new System.Drawing.Size(90, 20);
            this.numDeriveLow.TabIndex = 61;
            //
            // label2
            //
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(338, 141);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Lower control value deviation [%]:";
            //
            // numDeriveHigh
            //
            this.numDeriveHigh.Location = new System.Drawing.Point(529, 166);
            // The upper deviation box sits 26 px below the lower one, at y=166.
            this.numDeriveHigh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numDeriveHigh.Name = "numDeriveHigh";
            this.numDeriveHigh.Size = new System.Drawing.Size(90, 20);
            this.numDeriveHigh.TabIndex = 59;
            //
            // label3
            //
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(338, 167);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 16);
            this.label3.TabIndex = 58;
            this.label3.Text = "Upper control value deviation [%]:";
            //
            // checkBox1
            //
            this.checkBox1.AutoSize = true;
            // Hidden at (270,287), 19 px above checkBox2 at the same x.
            this.checkBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox1.Location = new System.Drawing.Point(270, 287);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 57;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            //
            // numServoOverrunTime
            //
            this.numServoOverrunTime.Location = new System.Drawing.Point(529, 381);
            this.numServoOverrunTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Runback time range is 0 to 65000 ms, the same as the runback max box above it.
            this.numServoOverrunTime.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.numServoOverrunTime.Name = "numServoOverrunTime";
            this.numServoOverrunTime.Size = new System.Drawing.Size(90, 20);
            this.numServoOverrunTime.TabIndex = 56;
            //
            // lblServoOverrun
            //
            this.lblServoOverrun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServoOverrun.Location = new System.Drawing.Point(338, 383);
            this.lblServoOverrun.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblServoOverrun.Name = "lblServoOverrun";
            this.lblServoOverrun.Size = new System.Drawing.Size(169, 13);
            this.lblServoOverrun.TabIndex = 55;
            this.lblServoOverrun.Text = "Runback time [ms]:";
            //
            // numCurrent_Limit
            //
            this.numCurrent_Limit.DecimalPlaces = 1;
            // Current limit accepts 0.0 to 80.0 A in steps of 0.1, so 800 arrow steps span it.
            // Code assigning a value above 80 throws.
            this.numCurrent_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numCurrent_Limit.Location = new System.Drawing.Point(192, 160);
            this.numCurrent_Limit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numCurrent_Limit.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numCurrent_Limit.Name = "numCurrent_Limit";
            this.numCurrent_Limit.Size = new System.Drawing.Size(94, 20);
            this.numCurrent_Limit.TabIndex = 54;
            //
            // lblMaxOpCurr
            //
            this.lblMaxOpCurr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxOpCurr.Location = new System.Drawing.Point(6, 161);
            this.lblMaxOpCurr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMaxOpCurr.Name = "lblMaxOpCurr";
            this.lblMaxOpCurr.Size = new System.Drawing.Size(169, 13);
            this.lblMaxOpCurr.TabIndex = 53;
            this.lblMaxOpCurr.Text = "Current limit threshold [A]:";
            //
            // numPressure
            //
            this.numPressure.Location = new System.Drawing.Point(529, 13);
            this.numPressure.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Desired value accepts 20 to 40000, a higher floor than the 10 used by the thresholds
            // and limits. Maximum is set first, then Minimum, then Value, for the same range
            // reasons as the threshold boxes.
            this.numPressure.Maximum = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.numPressure.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numPressure.Name = "numPressure";
            this.numPressure.Size = new System.Drawing.Size(90, 20);
            this.numPressure.TabIndex = 52;
            this.numPressure.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // The handler is attached only after Value is set, so neither the Minimum clamp nor
            // the assignment of 400 runs it during layout. Later changes, by the user or by code,
            // do raise ValueChanged.
            this.numPressure.ValueChanged += new System.EventHandler(this.numPressure_ValueChanged);
            //
            // label5
            //
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The desired value caption at y=14 tops the right column, next to the box at y=13.
            this.label5.Location = new System.Drawing.Point(338, 14);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 18);
            this.label5.TabIndex = 51;
            this.label5.Text = "Desired value [bar]/[N]:";
            //
            // dtServiceDate
            //
            this.dtServiceDate.CustomFormat = "dd.MMM yyyy";
            // CustomFormat takes effect only while Format is Custom. The pattern prints a
            // two-digit day, a dot, the month abbreviation from the current culture, a space and a
            // four-digit year.
            this.dtServiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // The picker starts at x=153 and is 133 wide, ending at 286. That is the same right
            // edge as the 94-px boxes at x=192 (192 + 94 = 286).
            this.dtServiceDate.Location = new System.Drawing.Point(153, 261);
            this.dtServiceDate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dtServiceDate.Name = "dtServiceDate";
            this.dtServiceDate.Size = new System.Drawing.Size(133, 20);
            this.dtServiceDate.TabIndex = 50;
            //
            // numServiceLimit
            //
            this.numServiceLimit.Location = new System.Drawing.Point(192, 237);
            this.numServiceLimit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The service interval counts from 0 to 100000 in whole steps.
            this.numServiceLimit.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numServiceLimit.Name = "numServiceLimit";
            this.numServiceLimit.Size = new System.Drawing.Size(94, 20);
            this.numServiceLimit.TabIndex = 49;
            //
            // numericUpDown16
            //
            this.numericUpDown16.Location = new System.Drawing.Point(304, 464);
            // Hidden box with the default range of 0 to 100, right of the hidden numDS1000Bar on
            // nearly the same row (464 against 467).
            this.numericUpDown16.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numericUpDown16.Name = "numericUpDown16";
            this.numericUpDown16.Size = new System.Drawing.Size(143, 20);
            this.numericUpDown16.TabIndex = 48;
            this.numericUpDown16.Visible = false;
            //
            // numDS1000Bar
            //
            this.numDS1000Bar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Configured with a Text caption and ImeMode like the labels in this panel, and
            // hidden.
            this.numDS1000Bar.Location = new System.Drawing.Point(168, 467);
            this.numDS1000Bar.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.numDS1000Bar.Name = "numDS1000Bar";
            this.numDS1000Bar.Size = new System.Drawing.Size(130, 13);
            this.numDS1000Bar.TabIndex = 47;
            this.numDS1000Bar.Text = "DS 1000 bar [cnt]";
            this.numDS1000Bar.Visible = false;
            //
            // numPressureLimitH
            //
            this.numPressureLimitH.Enabled = false;
            // Disabled, so only code can change it. Any value code assigns must lie between 10 and
            // 30000, or the Value setter throws.
            this.numPressureLimitH.Location = new System.Drawing.Point(529, 115);
            this.numPressureLimitH.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numPressureLimitH.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numPressureLimitH.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPressureLimitH.Name = "numPressureLimitH";
            this.numPressureLimitH.Size = new System.Drawing.Size(90, 20);
            this.numPressureLimitH.TabIndex = 44;
            // Starts at its Minimum of 10.
            this.numPressureLimitH.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // lblMaxPressure
            //
            this.lblMaxPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaxPressure.Location = new System.Drawing.Point(338, 117);
            this.lblMaxPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMaxPressure.Name = "lblMaxPressure";
            this.lblMaxPressure.Size = new System.Drawing.Size(169, 13);
            this.lblMaxPressure.TabIndex = 43;
            this.lblMaxPressure.Text = "Max. desired value [bar]/[N]:";
            //
            // numPressureLimitL
            //
            this.numPressureLimitL.Enabled = false;
            // The min desired value box is also disabled. It sits above the max box, at y=89
            // against 115, with the same 10 to 30000 range.
            this.numPressureLimitL.Location = new System.Drawing.Point(529, 89);
            this.numPressureLimitL.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numPressureLimitL.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numPressureLimitL.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPressureLimitL.Name = "numPressureLimitL";
            this.numPressureLimitL.Size = new System.Drawing.Size(90, 20);
            this.numPressureLimitL.TabIndex = 42;
            this.numPressureLimitL.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // lblMinPressure
            //
            this.lblMinPressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinPressure.Location = new System.Drawing.Point(338, 91);
            this.lblMinPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMinPressure.Name = "lblMinPressure";
            this.lblMinPressure.Size = new System.Drawing.Size(169, 13);
            this.lblMinPressure.TabIndex = 41;
            this.lblMinPressure.Text = "Min. desired value [bar]/[N]:";
            //
            // numPowerOffTime
            //
            this.numPowerOffTime.Location = new System.Drawing.Point(529, 334);
            this.numPowerOffTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Standby delay accepts 10 to 600 s. Maximum is raised before Minimum, and Value ends
            // at 10, the lowest allowed.
            this.numPowerOffTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numPowerOffTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPowerOffTime.Name = "numPowerOffTime";
            this.numPowerOffTime.Size = new System.Drawing.Size(90, 20);
            this.numPowerOffTime.TabIndex = 40;
            this.numPowerOffTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // lblStandby
            //
            this.lblStandby.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStandby.Location = new System.Drawing.Point(338, 336);
            this.lblStandby.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStandby.Name = "lblStandby";
            this.lblStandby.Size = new System.Drawing.Size(168, 14);
            this.lblStandby.TabIndex = 39;
            this.lblStandby.Text = "Standby delay time [s]";
            //
            // numMaxAWY
            //
            this.numMaxAWY.Enabled = false;
            // The five AW boxes (min, min yellow, min green, max green, max yellow) are hidden and
            // disabled, in rows at y=328, 352, 381, 406 and 430. None sets a range, so each keeps
            // 0 to 100, matching the percent unit in its caption.
            this.numMaxAWY.Location = new System.Drawing.Point(192, 430);
            this.numMaxAWY.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMaxAWY.Name = "numMaxAWY";
            this.numMaxAWY.Size = new System.Drawing.Size(94, 20);
            this.numMaxAWY.TabIndex = 38;
            this.numMaxAWY.Visible = false;
            //
            // label47
            //
            this.label47.Enabled = false;
            // A disabled label draws its text greyed. These AW captions also start hidden.
            this.label47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label47.Location = new System.Drawing.Point(4, 430);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(164, 17);
            this.label47.TabIndex = 37;
            this.label47.Text = "Max. AW yellow [%]";
            this.label47.Visible = false;
            //
            // numMaxAWG
            //
            this.numMaxAWG.Enabled = false;
            this.numMaxAWG.Location = new System.Drawing.Point(192, 406);
            this.numMaxAWG.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMaxAWG.Name = "numMaxAWG";
            this.numMaxAWG.Size = new System.Drawing.Size(94, 20);
            this.numMaxAWG.TabIndex = 36;
            this.numMaxAWG.Visible = false;
            //
            // label46
            //
            this.label46.Enabled = false;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(4, 406);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(164, 13);
            this.label46.TabIndex = 35;
            this.label46.Text = "Max. AW green [%]";
            this.label46.Visible = false;
            //
            // numMinAWG
            //
            this.numMinAWG.Enabled = false;
            // Min AW green sits at y=381, 29 px below min AW yellow; the other AW rows are 24 px
            // apart.
            this.numMinAWG.Location = new System.Drawing.Point(192, 381);
            this.numMinAWG.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMinAWG.Name = "numMinAWG";
            this.numMinAWG.Size = new System.Drawing.Size(94, 20);
            this.numMinAWG.TabIndex = 34;
            this.numMinAWG.Visible = false;
            //
            // label45
            //
            this.label45.Enabled = false;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(4, 381);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(164, 13);
            this.label45.TabIndex = 33;
            this.label45.Text = "Min. AW green [%]";
            this.label45.Visible = false;
            //
            // numMinAWY
            //
            this.numMinAWY.Enabled = false;
            this.numMinAWY.Location = new System.Drawing.Point(192, 352);
            this.numMinAWY.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMinAWY.Name = "numMinAWY";
            this.numMinAWY.Size = new System.Drawing.Size(94, 20);
            this.numMinAWY.TabIndex = 32;
            this.numMinAWY.Visible = false;
            //
            // label44
            //
            this.label44.Enabled = false;
            this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label44.Location = new System.Drawing.Point(4, 352);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(164, 13);
            this.label44.TabIndex = 31;
            this.label44.Text = "Min. AW yellow [%]";
            this.label44.Visible = false;
            //
            // numMinAW
            //
            this.numMinAW.Enabled = false;
            this.numMinAW.Location = new System.Drawing.Point(192, 328);
            this.numMinAW.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMinAW.Name = "numMinAW";
            this.numMinAW.Size = new System.Drawing.Size(94, 20);
            this.numMinAW.TabIndex = 30;
            this.numMinAW.Visible = false;
            //
            // label39
            //
            this.label39.Enabled = false;
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(4, 328);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(164, 13);
            this.label39.TabIndex = 29;
            this.label39.Text = "Min. AW [%]";
            this.label39.Visible = false;
            //
            // numTemperatureLimitMax
            //
            this.numTemperatureLimitMax.Location = new System.Drawing.Point(192, 212);
            this.numTemperatureLimitMax.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The flags word -2147483648 sets only the sign bit, so {26,0,0,-2147483648} is -26.
            // With the default Maximum of 100, the box spans -26 to 100 °C and starts at 0.
            this.numTemperatureLimitMax.Minimum = new decimal(new int[] {
            26,
            0,
            0,
            -2147483648});
            this.numTemperatureLimitMax.Name = "numTemperatureLimitMax";
            this.numTemperatureLimitMax.Size = new System.Drawing.Size(94, 20);
            this.numTemperatureLimitMax.TabIndex = 28;
            //
            // lblOpTempMax
            //
            this.lblOpTempMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOpTempMax.Location = new System.Drawing.Point(6, 213);
            this.lblOpTempMax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOpTempMax.Name = "lblOpTempMax";
            this.lblOpTempMax.Size = new System.Drawing.Size(164, 16);
            this.lblOpTempMax.TabIndex = 27;
            this.lblOpTempMax.Text = "Temperature limit max. [°C]:";
            //
            // numTemperatureLimitMin
            //
            this.numTemperatureLimitMin.Location = new System.Drawing.Point(192, 186);
            this.numTemperatureLimitMin.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The min temperature limit has the same -26 to 100 range. This method does not tie
            // the two limits to each other.
            this.numTemperatureLimitMin.Minimum = new decimal(new int[] {
            26,
            0,
            0,
            -2147483648});
            this.numTemperatureLimitMin.Name = "numTemperatureLimitMin";
            this.numTemperatureLimitMin.Size = new System.Drawing.Size(94, 20);
            this.numTemperatureLimitMin.TabIndex = 26;
            //
            // lblOpTempMin
            //
            this.lblOpTempMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOpTempMin.Location = new System.Drawing.Point(6, 187);
            this.lblOpTempMin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOpTempMin.Name = "lblOpTempMin";
            this.lblOpTempMin.Size = new System.Drawing.Size(164, 16);
            this.lblOpTempMin.TabIndex = 25;
            this.lblOpTempMin.Text = "Temperature limit min. [°C]:";
            //
            // lblSevice
            //
            this.lblSevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // The service start date caption is 141 px wide, ending at 148, just left of the date
            // picker at x=153.
            this.lblSevice.Location = new System.Drawing.Point(7, 263);
            this.lblSevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSevice.Name = "lblSevice";
            this.lblSevice.Size = new System.Drawing.Size(141, 17);
            this.lblSevice.TabIndex = 23;
            this.lblSevice.Text = "Service start date:";
            //
            // lblServiceInterval
            //
            this.lblServiceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Caption for the service interval box at y=237, one px below it.
            this.lblServiceInterval.Location = new System.Drawing.Point(7, 238);
            this.lblServiceInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblServiceInterval.Name = "lblServiceInterval";
            this.lblServiceInterval.Size = new System.Drawing.Size(164, 16);
            this.lblServiceInterval.TabIndex = 21;
            this.lblServiceInterval.Text = "Service interval [counts]:";
            //
            // numLimitVoltage
            //
            this.numLimitVoltage.DecimalPlaces = 1;
            // Step 0.1 with one decimal place, like the other current and voltage boxes.
            this.numLimitVoltage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numLimitVoltage.Location = new System.Drawing.Point(192, 134);
            this.numLimitVoltage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The under voltage limit spans 0.0 to 30.0 V. It sits at y=134, below the warning
            // threshold at y=108.
            this.numLimitVoltage.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numLimitVoltage.Name = "numLimitVoltage";
            this.numLimitVoltage.Size = new System.Drawing.Size(94, 20);
            this.numLimitVoltage.TabIndex = 14;
            //
            // lblUBatMin
            //
            this.lblUBatMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUBatMin.Location = new System.Drawing.Point(6, 135);
            this.lblUBatMin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUBatMin.Name = "lblUBatMin";
            this.lblUBatMin.Size = new System.Drawing.Size(164, 16);
            this.lblUBatMin.TabIndex = 13;
            this.lblUBatMin.Text = "Battery under voltage limit [V]:";
            //
            // numWarningVoltage
            //
            this.numWarningVoltage.DecimalPlaces = 1;
            this.numWarningVoltage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWarningVoltage.Location = new System.Drawing.Point(192, 108);
            this.numWarningVoltage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // The warning threshold has the same 0.0 to 30.0 V range and 0.1 step as the under
            // voltage limit.
            this.numWarningVoltage.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numWarningVoltage.Name = "numWarningVoltage";
            this.numWarningVoltage.Size = new System.Drawing.Size(94, 20);
            this.numWarningVoltage.TabIndex = 12;
            //
            // lblUBatWarning
            //
            this.lblUBatWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUBatWarning.Location = new System.Drawing.Point(6, 109);
            this.lblUBatWarning.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUBatWarning.Name = "lblUBatWarning";
            this.lblUBatWarning.Size = new System.Drawing.Size(164, 16);
            this.lblUBatWarning.TabIndex = 11;
            this.lblUBatWarning.Text = "Battery warning threshold [V]:";
            //
            // numMaxOperatingTime
            //
            this.numMaxOperatingTime.Location = new System.Drawing.Point(529, 310);
            this.numMaxOperatingTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // Max running time spans 0 to 65 s in whole seconds.
            this.numMaxOperatingTime.Maximum = new decimal(new int[] {
            65,
            0,
            0,
            0});
            this.numMaxOperatingTime.Name = "numMaxOperatingTime";
            this.numMaxOperatingTime.Size = new System.Drawing.Size(90, 20);
            this.numMaxOperatingTime.TabIndex = 10;
            //
            // label6
            //
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(338, 313);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "Max. running time [s]:";
            //
            // txtDevCharacteristics
            //
            this.txtDevCharacteristics.Location = new System.Drawing.Point(192, 35);
            this.txtDevCharacteristics.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // MaxLength bounds only typing, and the box is read-only, so only code can set its
            // text.
            this.txtDevCharacteristics.MaxLength = 20;
            this.txtDevCharacteristics.Name = "txtDevCharacteristics";
            // ReadOnly lets the user select and copy the text but not edit it.
            this.txtDevCharacteristics.ReadOnly = true;
            this.txtDevCharacteristics.Size = new System.Drawing.Size(94, 20);
            this.txtDevCharacteristics.TabIndex = 7;
            // WordWrap only matters for multiline boxes; this one is not made multiline here.
            this.txtDevCharacteristics.WordWrap = false;
            //
            // Tab3_lblDevCharacteristics
            //
            this.Tab3_lblDevCharacteristics.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Caption at y=39, 4 px below its box at y=35.
            this.Tab3_lblDevCharacteristics.Location = new System.Drawing.Point(6, 39);
            this.Tab3_lblDevCharacteristics.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Tab3_lblDevCharacteristics.Name = "Tab3_lblDevCharacteristics";
            this.Tab3_lblDevCharacteristics.Size = new System.Drawing.Size(164, 16);
            this.Tab3_lblDevCharacteristics.TabIndex = 6;
            this.Tab3_lblDevCharacteristics.Text = "Device characteristics [hex]:";
            //
            // tabService
            //
            this.tabService.Controls.Add(this.Service_pnlMeasurement);
            // The service page holds four containers: the measurement panel, the second service
            // panel, the producer panel and the first service panel.
            this.tabService.Controls.Add(this.pnlService2);
            this.tabService.Controls.Add(this.pnlProducer);
            this.tabService.Controls.Add(this.pnlService);
            // The page order inside a TabControl follows the TabPages collection, so TabIndex 1
            // does not by itself place this page second.
            this.tabService.Location = new System.Drawing.Point(4, 25);
            this.tabService.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabService.Name = "tabService";
            this.tabService.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabService.Size = new System.Drawing.Size(855, 461);
            this.tabService.TabIndex = 1;
            this.tabService.Text = "Service";
            // UseVisualStyleBackColor paints the page with the themed background when visual
            // styles are active.
            this.tabService.UseVisualStyleBackColor = true;
            //
            // Service_pnlMeasurement
            //
            this.Service_pnlMeasurement.Controls.Add(this.Service_lblPoti_1_2);
            // The measurement panel groups the poti, motor revolution, motor voltage, servo
            // current and motor current fields with their captions.
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtPoti_2);
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtPoti_1);
            this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorRev);
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorRev);
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorVoltage);
            this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorVoltage);
            this.Service_pnlMeasurement.Controls.Add(this.Service_lblServoCurrent);
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtServoCurrent);
            this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorCurrent);
            this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorCurrent);
            // At (498,377) with size 348x77, the panel ends at x=846 and y=454, inside the 855x461
            // page.
            this.Service_pnlMeasurement.Location = new System.Drawing.Point(498, 377);
            // Margin and Padding of (2,1,2,1) are thinner vertically than the (2,3,2,3) used
            // elsewhere. Neither moves fixed-position children.
            this.Service_pnlMeasurement.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Service_pnlMeasurement.Name = "Service_pnlMeasurement";
            this.Service_pnlMeasurement.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Service_pnlMeasurement.Size = new System.Drawing.Size(348, 77);
            this.Service_pnlMeasurement.TabIndex = 81;
            // TabStop false means Tab skips the panel itself and goes to its fields.
            this.Service_pnlMeasurement.TabStop = false;
            // 
            // Service_lblPoti_1_2
            // 
            this.Service_lblPoti_1_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // Caption at (3,8), 78 px wide, in the top-left corner of the measurement panel.
            this.Service_lblPoti_1_2.Location = new System.Drawing.Point(3, 8);
            this.Service_lblPoti_1_2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Service_lblPoti_1_2.Name = "Service_lblPoti_1_2";
            this.Service_lblPoti_1_2.Size = new System.Drawing.Size(78, 17);
            this.Service_lblPoti_1_2.TabIndex = 83;
            // One caption serves both poti value fields, Service_txtPoti_1 and Service_txtPoti_2.
            this.Service_lblPoti_1_2.Text = "Poti-value 1/2:";
            // 
            // Service_txtPoti_2
            // 
            this.Service_txtPoti_2.Location = new System.Drawing.Point(4, 52);
        }
    }
}
