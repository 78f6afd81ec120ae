using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Runtime.ExceptionServices;


namespace ArabicFontTrainer
{
	public class Level1 : System.Windows.Forms.Form
	{
		#region Variables declaration
		
		public static string ERROR_VOICE_PATH =  Hints.SOUNDS_PATH + "Ding.wav";
		
		protected static float TrainScale = 1.0f;				//a float variable to implement the picture box size.
		protected Draw drawObj1;	  //The main class which implement all drawing functions.
		protected Draw drawObj2;		   //an instance to demo.
		protected Graphics g1;								//the graphics of the main object.
		protected Graphics g2;							   //the graphics of the demo.
		protected ToolTip picBoxToolTip;	//instance of tooltip to show the result.
		protected string userBrushImagePath;					//path of brush used by user.
		protected string myBrushImagePath;					//my pick to display it on the object to be drawn.
		protected string ThinOrThick;		//type of brush to be used.
		protected decimal AccVal;			//accuracy value.
		
		protected ArrayList bgfilesNames;			//to save the image paths to be displayed as bg.
		protected ArrayList words;			//to save the words

		protected string currentObjectToBeDrawn;		//current letter that will be drawn.
		protected string prevObjectToBeDrawn;	  //previous letter that was drawn.

		protected bool startRecognition;		  //to start recognition...
		protected bool isDrawing;				  //to follow user when he is already drawing...

		protected bool startDrawing;			// if true that means the user should start at strt point
		protected bool startDrawBtnClicked;     //enables the user from drawing if the button was not pressed...
		protected bool letterEnd;				//control shapes that its look is similar ti a pointed rectangle "M".
		protected bool alreadyClicked;			//clicked in form since it is opened???!!!

		protected int Xuser_start;			  //x of the point on which painting starts.
		protected int Yuser_start;			 // y of the point on which painting starts.

		protected int hitMissCntr;		//counts the number of drawn pixels
		protected int missCntr;			//counts the number of wrong pixels
		protected float Xerror;		   //allowed error in x coordinates.
		protected float Yerror;		   // allowed error in y coordinates.
		protected float totalErrorPercentage;	//the percentage of wrong pixels out of all pixels
		
		protected System.Timers.Timer myTimer;

		public System.Windows.Forms.Form MainFormPtr;			//pointer to the main form
		public System.Windows.Forms.Form StartFormPtr;			// pointer to the start menu form
		public string type;				  //type of the form: L or W or S

		#endregion

		#region Controls Declaration

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label typeLabel;
		private System.Windows.Forms.ComboBox lettersComboBox;
		private System.Windows.Forms.Button brushBtn1;
		private System.Windows.Forms.Button brushBtn2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button startDemoBtn;
		private System.Windows.Forms.NumericUpDown speedNumericUpDown;
		private System.Windows.Forms.Button startDrawBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label closeLabel;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button helpBtn;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.PictureBox backPictureBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel demoPanel;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ComboBox groupsComboBox;
		private System.Windows.Forms.ListBox examplesCheckedListBox;
		private System.Windows.Forms.ComboBox sentencesComboBox;
		private System.Windows.Forms.Panel drawPanel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.NumericUpDown accuracyNumericUpDown;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button pronounceBtn;
		private System.ComponentModel.IContainer components;

		#endregion

		public Level1()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		#region Windows Form Designer generated code
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
			System.GC.Collect();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Level1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.startDrawBtn = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.accuracyNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.drawPanel = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.helpBtn = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.startDemoBtn = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.speedNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.demoPanel = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.typeLabel = new System.Windows.Forms.Label();
			this.lettersComboBox = new System.Windows.Forms.ComboBox();
			this.brushBtn1 = new System.Windows.Forms.Button();
			this.brushBtn2 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.sentencesComboBox = new System.Windows.Forms.ComboBox();
			this.examplesCheckedListBox = new System.Windows.Forms.ListBox();
			this.groupsComboBox = new System.Windows.Forms.ComboBox();
			this.closeLabel = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.pronounceBtn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.backPictureBox = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accuracyNumericUpDown)).BeginInit();
			this.drawPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.speedNumericUpDown)).BeginInit();
			this.demoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.startDrawBtn);
			this.groupBox1.Controls.Add(this.groupBox6);
			this.groupBox1.Controls.Add(this.button3);
			this.groupBox1.Controls.Add(this.drawPanel);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.groupBox1.Location = new System.Drawing.Point(8, 420);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(1046, 345);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "واجهة التدريب - Training Window";
			// 
			// startDrawBtn
			// 
			this.startDrawBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startDrawBtn.BackgroundImage")));
			this.startDrawBtn.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.startDrawBtn.Location = new System.Drawing.Point(462, 313);
			this.startDrawBtn.Name = "startDrawBtn";
			this.startDrawBtn.Size = new System.Drawing.Size(95, 27);
			this.startDrawBtn.TabIndex = 37;
			this.startDrawBtn.Text = "ابدأ-Go";
			this.startDrawBtn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.startDrawBtn.UseVisualStyleBackColor = true;
			this.startDrawBtn.Click += new System.EventHandler(this.startDrawBtn_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.accuracyNumericUpDown);
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Location = new System.Drawing.Point(568, 308);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(180, 31);
			this.groupBox6.TabIndex = 40;
			this.groupBox6.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(78, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "الدقة - Accuracy:";
			// 
			// accuracyNumericUpDown
			// 
			this.accuracyNumericUpDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.accuracyNumericUpDown.Location = new System.Drawing.Point(23, 8);
			this.accuracyNumericUpDown.Name = "accuracyNumericUpDown";
			this.accuracyNumericUpDown.Size = new System.Drawing.Size(53, 20);
			this.accuracyNumericUpDown.TabIndex = 0;
			this.accuracyNumericUpDown.Value = new decimal(new int[] {
            97,
            0,
            0,
            0});
			this.accuracyNumericUpDown.ValueChanged += new System.EventHandler(this.accuracyNumericUpDown_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(2, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 13);
			this.label1.TabIndex = 39;
			this.label1.Text = "%";
			// 
			// button3
			// 
			this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
			this.button3.Location = new System.Drawing.Point(355, 313);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(88, 27);
			this.button3.TabIndex = 42;
			this.button3.Text = "تقييم-Check";
			this.button3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// drawPanel
			// 
			this.drawPanel.AutoScroll = true;
			this.drawPanel.Controls.Add(this.pictureBox1);
			this.drawPanel.Location = new System.Drawing.Point(6, 13);
			this.drawPanel.Name = "drawPanel";
			this.drawPanel.Size = new System.Drawing.Size(1038, 290);
			this.drawPanel.TabIndex = 41;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1038, 290);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 43;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// helpBtn
			// 
			this.helpBtn.BackColor = System.Drawing.Color.White;
			this.helpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("helpBtn.BackgroundImage")));
			this.helpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.helpBtn.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.helpBtn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.helpBtn.Location = new System.Drawing.Point(1103, 652);
			this.helpBtn.Name = "helpBtn";
			this.helpBtn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.helpBtn.Size = new System.Drawing.Size(112, 71);
			this.helpBtn.TabIndex = 0;
			this.helpBtn.Text = "مساعدة-Help";
			this.helpBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.helpBtn.UseVisualStyleBackColor = false;
			this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.groupBox3.Controls.Add(this.startDemoBtn);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.demoPanel);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.groupBox3.Location = new System.Drawing.Point(8, 53);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox3.Size = new System.Drawing.Size(1046, 364);
			this.groupBox3.TabIndex = 13;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "واجهة الإيضاح - Demo Window";
			// 
			// startDemoBtn
			// 
			this.startDemoBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startDemoBtn.BackgroundImage")));
			this.startDemoBtn.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.startDemoBtn.Location = new System.Drawing.Point(400, 320);
			this.startDemoBtn.Name = "startDemoBtn";
			this.startDemoBtn.Size = new System.Drawing.Size(95, 27);
			this.startDemoBtn.TabIndex = 33;
			this.startDemoBtn.Text = "ابدأ-Go";
			this.startDemoBtn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.startDemoBtn.UseVisualStyleBackColor = true;
			this.startDemoBtn.Click += new System.EventHandler(this.startDemoBtn_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.button1);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.speedNumericUpDown);
			this.groupBox5.Location = new System.Drawing.Point(506, 306);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(179, 57);
			this.groupBox5.TabIndex = 14;
			this.groupBox5.TabStop = false;
			// 
			// button1
			// 
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.button1.Location = new System.Drawing.Point(82, 6);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(56, 51);
			this.button1.TabIndex = 13;
			this.button1.Text = "السرعة   Speed";
			this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button1.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.label6.Location = new System.Drawing.Point(4, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 13);
			this.label6.TabIndex = 35;
			this.label6.Text = "%";
			// 
			// speedNumericUpDown
			// 
			this.speedNumericUpDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.speedNumericUpDown.Location = new System.Drawing.Point(23, 18);
			this.speedNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.speedNumericUpDown.Name = "speedNumericUpDown";
			this.speedNumericUpDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.speedNumericUpDown.Size = new System.Drawing.Size(49, 20);
			this.speedNumericUpDown.TabIndex = 34;
			this.speedNumericUpDown.Tag = "";
            this.speedNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// demoPanel
			// 
			this.demoPanel.AutoScroll = true;
			this.demoPanel.Controls.Add(this.pictureBox2);
			this.demoPanel.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.demoPanel.Location = new System.Drawing.Point(6, 13);
			this.demoPanel.Name = "demoPanel";
			this.demoPanel.Size = new System.Drawing.Size(1038, 292);
			this.demoPanel.TabIndex = 15;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Location = new System.Drawing.Point(0, 1);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(1038, 290);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 16;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(0, 281);
			this.label3.Name = "label3";
			this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label3.Size = new System.Drawing.Size(198, 19);
			this.label3.TabIndex = 32;
			this.label3.Text = "اختر القلم - Choose Pen:";
			// 
			// typeLabel
			// 
			this.typeLabel.AutoSize = true;
			this.typeLabel.BackColor = System.Drawing.Color.Transparent;
			this.typeLabel.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.typeLabel.Location = new System.Drawing.Point(48, 39);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.typeLabel.Size = new System.Drawing.Size(95, 13);
			this.typeLabel.TabIndex = 28;
			this.typeLabel.Text = "الحــرف - Letter:";
			// 
			// lettersComboBox
			// 
			this.lettersComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lettersComboBox.FormattingEnabled = true;
			this.lettersComboBox.Items.AddRange(new object[] {
            "أ",
            "ا",
            "آ",
            "إ",
            "ء",
            "ب",
            "ت",
            "ث",
            "ج",
            "ح",
            "خ",
            "د",
            "ذ",
            "ر",
            "ز",
            "س",
            "ش",
            "ص",
            "ض",
            "ط",
            "ظ",
            "ع",
            "غ",
            "ف",
            "ق",
            "ك",
            "ل",
            "م",
            "ن",
            "ه",
            "ة",
            "و",
            "ؤ",
            "ي",
            "ئ",
            "ى"});
			this.lettersComboBox.Location = new System.Drawing.Point(84, 67);
			this.lettersComboBox.Name = "lettersComboBox";
			this.lettersComboBox.Size = new System.Drawing.Size(49, 27);
			this.lettersComboBox.TabIndex = 29;
			// 
			// brushBtn1
			// 
			this.brushBtn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("brushBtn1.BackgroundImage")));
			this.brushBtn1.Location = new System.Drawing.Point(16, 310);
			this.brushBtn1.Name = "brushBtn1";
			this.brushBtn1.Size = new System.Drawing.Size(70, 97);
			this.brushBtn1.TabIndex = 30;
			this.brushBtn1.UseVisualStyleBackColor = true;
			this.brushBtn1.Click += new System.EventHandler(this.brushBtn1_Click);
			// 
			// brushBtn2
			// 
			this.brushBtn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("brushBtn2.BackgroundImage")));
			this.brushBtn2.Location = new System.Drawing.Point(111, 310);
			this.brushBtn2.Name = "brushBtn2";
			this.brushBtn2.Size = new System.Drawing.Size(70, 97);
			this.brushBtn2.TabIndex = 31;
			this.brushBtn2.UseVisualStyleBackColor = true;
			this.brushBtn2.Click += new System.EventHandler(this.brushBtn2_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.typeLabel);
			this.groupBox2.Controls.Add(this.sentencesComboBox);
			this.groupBox2.Controls.Add(this.examplesCheckedListBox);
			this.groupBox2.Controls.Add(this.groupsComboBox);
			this.groupBox2.Controls.Add(this.brushBtn1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.brushBtn2);
			this.groupBox2.Controls.Add(this.lettersComboBox);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.groupBox2.Location = new System.Drawing.Point(1060, 100);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox2.Size = new System.Drawing.Size(203, 443);
			this.groupBox2.TabIndex = 41;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "الخيارات العامة-General Options";
			// 
			// sentencesComboBox
			// 
			this.sentencesComboBox.FormattingEnabled = true;
			this.sentencesComboBox.Location = new System.Drawing.Point(20, 70);
			this.sentencesComboBox.Name = "sentencesComboBox";
			this.sentencesComboBox.Size = new System.Drawing.Size(165, 21);
			this.sentencesComboBox.TabIndex = 34;
			// 
			// examplesCheckedListBox
			// 
			this.examplesCheckedListBox.FormattingEnabled = true;
			this.examplesCheckedListBox.HorizontalScrollbar = true;
			this.examplesCheckedListBox.Location = new System.Drawing.Point(20, 98);
			this.examplesCheckedListBox.Name = "examplesCheckedListBox";
			this.examplesCheckedListBox.Size = new System.Drawing.Size(167, 82);
			this.examplesCheckedListBox.TabIndex = 17;
			// 
			// groupsComboBox
			// 
			this.groupsComboBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.groupsComboBox.FormattingEnabled = true;
			this.groupsComboBox.Location = new System.Drawing.Point(43, 71);
			this.groupsComboBox.Name = "groupsComboBox";
			this.groupsComboBox.Size = new System.Drawing.Size(122, 21);
			this.groupsComboBox.TabIndex = 33;
			this.groupsComboBox.SelectedIndexChanged += new System.EventHandler(this.groupsComboBox_SelectedIndexChanged);
			// 
			// closeLabel
			// 
			this.closeLabel.AutoSize = true;
			this.closeLabel.BackColor = System.Drawing.Color.Transparent;
			this.closeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.closeLabel.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.closeLabel.ForeColor = System.Drawing.Color.Maroon;
			this.closeLabel.Location = new System.Drawing.Point(8, 11);
			this.closeLabel.Name = "closeLabel";
			this.closeLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.closeLabel.Size = new System.Drawing.Size(43, 47);
			this.closeLabel.TabIndex = 44;
			this.closeLabel.Text = "X";
			this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.groupBox4.Controls.Add(this.pronounceBtn);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.backPictureBox);
			this.groupBox4.Controls.Add(this.pictureBox3);
			this.groupBox4.Controls.Add(this.helpBtn);
			this.groupBox4.Controls.Add(this.closeLabel);
			this.groupBox4.Controls.Add(this.groupBox1);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox4.Location = new System.Drawing.Point(0, -5);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(1272, 770);
			this.groupBox4.TabIndex = 45;
			this.groupBox4.TabStop = false;
			// 
			// pronounceBtn
			// 
			this.pronounceBtn.BackColor = System.Drawing.Color.White;
			this.pronounceBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pronounceBtn.BackgroundImage")));
			this.pronounceBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pronounceBtn.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.pronounceBtn.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.pronounceBtn.Location = new System.Drawing.Point(1103, 566);
			this.pronounceBtn.Name = "pronounceBtn";
			this.pronounceBtn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.pronounceBtn.Size = new System.Drawing.Size(112, 80);
			this.pronounceBtn.TabIndex = 49;
			this.pronounceBtn.Text = "صوت نطق الحرف-Pronunciation";
			this.pronounceBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.pronounceBtn.UseVisualStyleBackColor = false;
			this.pronounceBtn.Visible = false;
			this.pronounceBtn.Click += new System.EventHandler(this.pronounceBtn_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.label2.Location = new System.Drawing.Point(84, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 13);
			this.label2.TabIndex = 48;
			this.label2.Text = "عودة - Back";
			// 
			// backPictureBox
			// 
			this.backPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backPictureBox.BackgroundImage")));
			this.backPictureBox.Location = new System.Drawing.Point(61, 11);
			this.backPictureBox.Name = "backPictureBox";
			this.backPictureBox.Size = new System.Drawing.Size(43, 47);
			this.backPictureBox.TabIndex = 47;
			this.backPictureBox.TabStop = false;
			this.backPictureBox.Click += new System.EventHandler(this.backPictureBox_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox3.Location = new System.Drawing.Point(1137, 9);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(92, 90);
			this.pictureBox3.TabIndex = 45;
			this.pictureBox3.TabStop = false;
			// 
			// Level1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.OldLace;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1275, 766);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Level1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "برنامج تعليم الخط العربي";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Level1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.accuracyNumericUpDown)).EndInit();
			this.drawPanel.ResumeLayout(false);
			this.drawPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.speedNumericUpDown)).EndInit();
			this.demoPanel.ResumeLayout(false);
			this.demoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Form Controls' Events and Methods

		#region Form Events

		private void Level1_Load(object sender, EventArgs e)
		{
			if (type == "S")
			{
				typeLabel.Text = "الجمــلة - Phrase:";
				lettersComboBox.Visible = false;
				groupsComboBox.Visible = false;
				examplesCheckedListBox.Visible = false;

				//read sentences from file...
				string path = Draw.FONT_FOLDER_PATH + Draw.SentencesInfoPath + "sentences.txt";
				bgfilesNames = ReadData.getSentencesFromFile(ref this.sentencesComboBox, path);
				if (sentencesComboBox.Items.Count != 0)
				{
					sentencesComboBox.SelectedIndex = 0;
				}

				sentencesComboBox.Visible = true;
			}
			else if(type == "W")
			{
				typeLabel.Text = "الكــلمة - Word:";
				lettersComboBox.Visible = false;
				sentencesComboBox.Visible = false;

				//read groups from file...
				string path = Draw.FONT_FOLDER_PATH + Draw.WordsInfoPath + "groups.txt";

				object[] groups = ReadData.getGroupsFromFile(path);
				if (groups != null)
				{
					groupsComboBox.Items.AddRange(groups);
					if (groups.Length != 0)
					{
						groupsComboBox.SelectedIndex = 0; //shows the first group...
					}
					if (this.words != null && this.words.Count != 0)
					{
						examplesCheckedListBox.SelectedIndex = 0;
					}
				}
				groupsComboBox.Visible = true;
			}
			else if(type == "L")
			{
				typeLabel.Text = "الحــرف - Letter:";
				lettersComboBox.SelectedItem = "أ";
				currentObjectToBeDrawn = "أ";
				lettersComboBox.Visible = true;
				sentencesComboBox.Visible = false;
				groupsComboBox.Visible = false;
				examplesCheckedListBox.Visible = false;
				pronounceBtn.Visible = true;
			}

			drawObj1 = new Draw();
			drawObj2 = new Draw();

			userBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH;
			myBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH;
			ThinOrThick = "Thick";

			startRecognition = false;
			startDrawBtnClicked = false;

			picBoxToolTip = new ToolTip();

			AccVal = accuracyNumericUpDown.Value;

			// to calculate the accuracy percentage...
			missCntr = 0;
			hitMissCntr = 0;
		}

		#endregion

		#region PictureBox1 Events - drawing in picturebox1 methods.

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (startRecognition == true)
			{
				isDrawing = true;
			}
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (AccVal != accuracyNumericUpDown.Value)
			{
				accuracyNumericUpDown_ValueChanged(sender, e);
			}
			if (isDrawing == true)
			{
				alreadyClicked = false;
				if (startDrawing)
				{
					if (Recognition.strtPointIsValid((int)drawObj1.readDataObj.Xs[0], (int)drawObj1.readDataObj.Ys[0], e.X, e.Y, Xerror, Yerror))
					{
						Draw.drawPoint(e.X, e.Y, g1, userBrushImagePath, 1.0f, Level1.TrainScale);
						drawObj1.picBox1BufferedPoints.Add(new BrushPoint(e.X, e.Y, myBrushImagePath)); //for undo purposes...
						
						Xuser_start = e.X;
						Yuser_start = e.Y;
						hitMissCntr++;
						startDrawing = false;
						picBoxToolTip.RemoveAll();						
					}
					else
					{
						//sound...
						Hints.playSound(ERROR_VOICE_PATH);

						hitMissCntr = hitMissCntr + 1;
						missCntr = missCntr + 1;
						Hints.showRecToRedAccToolTip(picBoxToolTip, pictureBox1, missCntr, hitMissCntr);
						letterEnd = false;
					}
				}
				else
				{
					ReadData readObj = drawObj1.readDataObj;
					if (Recognition.otherPointIsValid(readObj.Xs, readObj.Ys, e.X, e.Y, (int)Xerror, (int)Yerror))
					{
						Draw.drawPoint(e.X, e.Y, g1, userBrushImagePath, 1.0f, Level1.TrainScale);
						hitMissCntr++;
						drawObj1.picBox1BufferedPoints.Add(new BrushPoint(e.X, e.Y, myBrushImagePath)); //for undo purposes...

						double score = Assessment.userScore;
						int userScorePercent = (int)((score / drawObj1.readDataObj.Xs.Count) * 100);
						picBoxToolTip.RemoveAll();
						if (userScorePercent >= 100)
						{/// if the user draws the object with the specified accuracy...
							MessageBox.Show(" لقد أتممت الرسم بنجاح... وذلك بدقة مقدارها %" + accuracyNumericUpDown.Value + " \n " +
									"You accomplished yuor drawing successfully with an accuracy of " + accuracyNumericUpDown.Value + "%",
									"!Result - النتيجة",
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.RightAlign);
							startRecognition = false;
							isDrawing = false;
						}
					}
					else
					{
						//sound...
						Hints.playSound(ERROR_VOICE_PATH);

						missCntr = missCntr + 1;
						hitMissCntr = hitMissCntr + 1;
						Hints.showRecToRedAccToolTip(picBoxToolTip, pictureBox1, missCntr, hitMissCntr);
					}
				}
			}
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			isDrawing = false;
		}

		#endregion

		#region Brush Buttons Click Methods

		private void brushBtn1_Click(object sender, EventArgs e)
		{
			if(myTimer == null || myTimer.Enabled == false)
			{
				userBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH;
				myBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_LINE_BRUSH_PATH;
				ThinOrThick = "Thick";
			}
		}

		private void brushBtn2_Click(object sender, EventArgs e)
		{
			if (myTimer == null || myTimer.Enabled == false)
			{
				userBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_POINT_BRUSH_PATH;
				myBrushImagePath = Draw.FONT_FOLDER_PATH + Draw.RED_POINT_BRUSH_PATH;
				ThinOrThick = "Thin";
			}
		}
		#endregion
		#region Start Drawing Button Click

		private void startDrawBtn_Click(object sender, EventArgs e)
		{
			string objToBeDrawn = null;
			string selectedImgFile = null;
			if (drawObj1.readDataObj != null)
			{
				drawObj1.readDataObj.Xs.Clear();
				drawObj1.readDataObj.Ys.Clear();
			}
			if (pictureBox1.Image != null)
			{
				pictureBox1.Image.Dispose();
			}
			pictureBox1.Image = null;
			GC.Collect();

			if(g1 != null)
			{
				g1.Clear(Color.White);
				g1.Dispose();
			}
			g1 = pictureBox1.CreateGraphics();
			g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			if (drawObj1.picBox1BufferedPoints != null)
			{
				drawObj1.picBox1BufferedPoints.Clear();
			}
			drawObj1.picBox1BufferedPoints = new ArrayList();

			try
			{
				if (type == "L")
				{
					objToBeDrawn = lettersComboBox.SelectedItem.ToString();
					drawObj1.displayBg("L", ThinOrThick, objToBeDrawn, pictureBox1, drawPanel);
				}
				else if (type == "W")
				{
					if (words.Count != 0 && bgfilesNames.Count != 0)
					{
						objToBeDrawn = (string)words[examplesCheckedListBox.SelectedIndex];
						selectedImgFile = (string)bgfilesNames[examplesCheckedListBox.SelectedIndex];
						drawObj1.displayBg("W", ThinOrThick, selectedImgFile, pictureBox1, drawPanel);
					}
				}
				else if (type == "S")
				{
					if (sentencesComboBox.Items.Count != 0 && bgfilesNames.Count != 0)
					{
						objToBeDrawn = sentencesComboBox.SelectedItem.ToString();
						selectedImgFile = (string)bgfilesNames[sentencesComboBox.SelectedIndex];
						drawObj1.displayBg("S", ThinOrThick, selectedImgFile, pictureBox1, drawPanel);
					}
				}

				objToBeDrawn = objToBeDrawn.Trim();
			}
			catch (Exception)
			{
				if (string.IsNullOrEmpty(objToBeDrawn))
				{
					MessageBox.Show("يرجى الاختيار من القائمة المنسدلة بدلاً من الإدخال يدوياً \n " +
									"Please choose a letter instead of typing it...",
									"!Warning - تنبيه",
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.RightAlign);
				}
				return;
			}

			drawObj1.init(ThinOrThick, objToBeDrawn, pictureBox1, Draw.picBoxWidth1, Draw.picBoxHeight1);

			AccVal = accuracyNumericUpDown.Value;

			float error = 100 - (int)accuracyNumericUpDown.Value;
			Xerror = error;
			Yerror = error;

			Assessment.userScore = 0.0f;

			startRecognition = true;
			isDrawing = false;
			startDrawing = true;
			startDrawBtnClicked = true; 
			alreadyClicked = true;

			picBoxToolTip.RemoveAll();

			//to calculate the accuracy percentage...
			missCntr = 0;
			hitMissCntr = 0;
		}
		#endregion

		#region Start Demonstration Button Click Event

		private void startDemoBtn_Click(object sender, EventArgs e)
		{
			string objToBeDrawn = null;
			string selectedImgFile = null;
			if (drawObj2.readDataObj != null)
			{
				drawObj2.readDataObj.Xs.Clear();
				drawObj2.readDataObj.Ys.Clear();
			}
			if (pictureBox2.Image != null)
			{
				pictureBox2.Image.Dispose();
			}
			pictureBox2.Image = null;
			GC.Collect();

			try
			{
				if (type == "L")
				{
					objToBeDrawn = lettersComboBox.SelectedItem.ToString();
					drawObj2.displayBg("L", ThinOrThick, objToBeDrawn, pictureBox2, demoPanel);
				}
				else if (type == "W")
				{
					if (words.Count != 0 && bgfilesNames.Count != 0)
					{
						objToBeDrawn = (string)words[examplesCheckedListBox.SelectedIndex];
						selectedImgFile = (string)bgfilesNames[examplesCheckedListBox.SelectedIndex];
						drawObj2.displayBg("W", ThinOrThick, selectedImgFile, pictureBox2, demoPanel);
					}
				}
				else if (type == "S")
				{
					if (sentencesComboBox.Items.Count != 0 && bgfilesNames.Count != 0)
					{
						objToBeDrawn = sentencesComboBox.SelectedItem.ToString();
						selectedImgFile = (string)bgfilesNames[sentencesComboBox.SelectedIndex];
						drawObj2.displayBg("S", ThinOrThick, selectedImgFile, pictureBox2, demoPanel);
					}
				}

				objToBeDrawn = objToBeDrawn.Trim();
			}
			catch (Exception)
			{
				if (string.IsNullOrEmpty(objToBeDrawn))
				{
					MessageBox.Show("يرجى الاختيار من القائمة المنسدلة بدلاً من الإدخال يدوياً \n " +
									"Please choose a letter instead of typing it...",
									"!Warning - تنبيه",
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.RightAlign);
				}
				return;
			}

			if (Lib.objectToBeDrawnIsValid(objToBeDrawn))
			{
				if (myTimer == null || myTimer.Enabled == false)
				{
					drawObj2.OnDemoBtnClick(objToBeDrawn, pictureBox2, ThinOrThick, myBrushImagePath,
						(int)speedNumericUpDown.Value, drawObj2.picBox2BufferedPoints, true, Draw.picBoxWidth1, Draw.picBoxHeight1);
					myTimer = drawObj2.myTimer;
				}
			}
			else
			{
				MessageBox.Show("يرجى إدخال أحرف عربية فقط \n Please insert only arabic letters",
							"!Warning - تنبيه",
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1,
							MessageBoxOptions.RightAlign);
			}
		}
		#endregion

		private void closeLabel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("هل أنت متأكد من أنك تريد إغلاق البرنامج؟\n Are you sure you want to quit?", "Confirm Close Request - تأكيد الإغلاق", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
			{
				this.Close();
				MainFormPtr.Close();
			}
		}

		#region required events to draw objects on the two pictureboxes

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// Load makes the Draw objects last, and a message box it shows lets the form paint first.
			if (drawObj1 == null)
				return;
			//for the cursor point before recognition starting
			if (drawObj1.readDataObj != null && drawObj1.readDataObj.Xs.Count > 0 && startDrawBtnClicked == true)
			{
				Draw.drawPoint((int)drawObj1.readDataObj.Xs[0], (int)drawObj1.readDataObj.Ys[0], e.Graphics,
					Draw.FONT_FOLDER_PATH + Draw.CURSOR_PATH, 1.0f, Level1.TrainScale);
			}
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			drawObj1.drawObject(drawObj1.picBox1BufferedPoints, userBrushImagePath, e.Graphics, 1.0f);
		}

		#endregion

		#region PicBox1 Tooltip Data

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			picBoxToolTip.RemoveAll();
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			picBoxToolTip.RemoveAll();
		}
		#endregion

		#region HelpButton Click event
		private void helpBtn_Click(object sender, EventArgs e)
		{
			if (startDrawBtnClicked == true)
			{
				if (startRecognition == true)
				{
					MessageBox.Show("تابع الرسم، ثم اضغط على زر تقييم حتى تحصل على النتيجة\n Keep going! Once you are done, click 'Check' button to get the result...",
						"مساعدة",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign,
						false);
				}
			}
			else
			{
				MessageBox.Show("للتعرف على كيفية الرسم اضغط على زر ابدأ العلوي. أما للتدريب عليك الضغط على زر ابدأ السفلي، ثم ارسم بدءاً من نقطة التصالب... وعندما تنتهي اضغط على زر تقييم حتى تحصل على النتيجة" +
					"\n In order to learn how to draw, click the upper 'Go' button.\n" +
					"If you want to start drawing click the lower 'Go' button, then start drawing from the Cross point. "+
					"When you finish click the 'Check' button to get the result...",
						"Help - مساعدة",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign,
						false);
			}
		}
		#endregion

		#region pictureBox2 Paint event
		private void pictureBox2_Paint(object sender, PaintEventArgs e)
		{
			// Load makes the Draw objects last, and a message box it shows lets the form paint first.
			if (drawObj2 == null)
				return;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			drawObj2.drawObject(drawObj2.picBox2BufferedPoints, userBrushImagePath, e.Graphics, 1.0f);
			if (drawObj2.readDataObj != null && drawObj2.readDataObj.Xs.Count > 0 && drawObj2.picBox2BufferedPoints != null)
			{
				Draw.drawPoint((int)drawObj2.readDataObj.Xs[0], (int)drawObj2.readDataObj.Ys[0], e.Graphics,
					Draw.FONT_FOLDER_PATH + Draw.CURSOR_PATH, 1.0f, 1.0f);
			}
		}
		#endregion
		#region back picturebox's click event
		private void backPictureBox_Click(object sender, EventArgs e)
		{
			this.Hide();
			if (button3.Image != null) button3.Image.Dispose();
			if (helpBtn.Image != null) helpBtn.Image.Dispose();
			if (startDemoBtn.Image != null) startDemoBtn.Image.Dispose();
			if (startDrawBtn.Image != null) startDrawBtn.Image.Dispose();
			if (button1.Image != null) button1.Image.Dispose();
			if (brushBtn1.Image != null) brushBtn1.Image.Dispose();
			if (brushBtn2.Image != null) brushBtn2.Image.Dispose();
			if (backPictureBox.Image != null) backPictureBox.Image.Dispose();
			if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
			if (pictureBox2.Image != null) pictureBox2.Image.Dispose();
			if (pictureBox3.Image != null) pictureBox3.Image.Dispose();
			if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
			this.BackgroundImage = null;

			if (groupBox6.Controls is IDisposable) (groupBox6.Controls as IDisposable).Dispose();
			if (drawPanel.Controls is IDisposable) (drawPanel.Controls as IDisposable).Dispose();
			if (groupBox1.Controls is IDisposable) (groupBox1.Controls as IDisposable).Dispose();
			if (groupBox5.Controls is IDisposable) (groupBox5.Controls as IDisposable).Dispose();
			if (demoPanel.Controls is IDisposable) (demoPanel.Controls as IDisposable).Dispose();
			if (groupBox3.Controls is IDisposable) (groupBox3.Controls as IDisposable).Dispose();
			if (groupBox2.Controls is IDisposable) (groupBox2.Controls as IDisposable).Dispose();
			if (groupBox4.Controls is IDisposable) (groupBox4.Controls as IDisposable).Dispose();

			
			MainFormPtr.Show();

			if (this.Controls is IDisposable) (this.Controls as IDisposable).Dispose();
			GC.Collect();
			this.Dispose();
		}
		#endregion

		private void groupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				examplesCheckedListBox.Items.Clear();
				if (bgfilesNames != null)
				{
					bgfilesNames.Clear();
				}
				bgfilesNames = new ArrayList();
				words = ReadData.getExamplesFromFile(ref this.examplesCheckedListBox, groupsComboBox.SelectedIndex + 1,
					Draw.FONT_FOLDER_PATH + Draw.WordsInfoPath + "words.txt", ref bgfilesNames);

				examplesCheckedListBox.SelectedIndex = 0;
			}
			catch (Exception)
			{
			}
		}
		#region Check Buttun Click...
		private void button3_Click(object sender, EventArgs e)
		{

			if (drawObj1 != null && drawObj1.readDataObj != null && drawObj1.readDataObj.Xs != null
				&& drawObj1.readDataObj.Xs.Count > 0)
			{
				int userScorePercent = (int)((Assessment.userScore /
								drawObj1.readDataObj.Xs.Count) * 100);
				if (userScorePercent > 100)
				{
					userScorePercent = 100;
				}

				MessageBox.Show(" لقد أتممت رسم المطلوب بنسبة %" + userScorePercent + " وذلك بدقة مقدارها %" + accuracyNumericUpDown.Value +
						"\n " +
						"You accomplished drawing " + userScorePercent + "% of the drawing with an accuray of " + accuracyNumericUpDown.Value + "%",
						"Result till this Moment - النتيجة حتى الآن",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign);
			}
			else
			{
				MessageBox.Show("لعلّك لم تضغط على زر البدأ! ... اضغط عليه أولاً ثم ارسم الحرف وعندما تنتهي سيتم التقييم\n" +
					" You might have not clicked on the lower 'Go' button, please click it then start drawing. " +
					"When you finish, the result will show automatically",
								"!Warning - تنبيه",
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button1,
								MessageBoxOptions.RightAlign);
			}
		}
		#endregion
		private void accuracyNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (startRecognition == true && alreadyClicked == false)
			{
				if (MessageBox.Show("إذا أردت تغيير الدقة عليك البدء من جديد، هل تريد المتابعة؟\n " +
					"If you would like to cahnge the accuracy, please click on 'Go' button again, would you like to go on?",
									"!Warning - تنبيه",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.RightAlign) == DialogResult.No)
				{
					alreadyClicked = true;
					accuracyNumericUpDown.Value = AccVal;
					alreadyClicked = false;
				}
				else
				{
					startDrawBtn_Click(sender, e);
				}
			}
		}

		private void pronounceBtn_Click(object sender, EventArgs e)
		{
			if (type == "L")
			{
				// A typed letter has no selected item: it gets the same warning as the Go buttons.
				if (this.lettersComboBox.SelectedItem == null)
				{
					MessageBox.Show("يرجى الاختيار من القائمة المنسدلة بدلاً من الإدخال يدوياً \n " +
									"Please choose a letter instead of typing it...",
									"!Warning - تنبيه",
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.RightAlign);
					return;
				}
				Hints.pronounce(this.lettersComboBox.SelectedItem.ToString());
			}
		}
		#endregion
	}
}
