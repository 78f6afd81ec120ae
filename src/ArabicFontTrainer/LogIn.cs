using System;
using System.Drawing;
using System.Windows.Forms;


namespace ArabicFontTrainer
{
	/// <summary>
	/// The first window: the learner types a name and picks letters, words, sentences or results.
	/// Each opened form gets this window as MainFormPtr, and this window hides while it shows.
	/// </summary>
	public class LogIn : System.Windows.Forms.Form
	{
		#region members
		public string userName;

		//---------------GUI members-----------------------
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox userNameTextBox;
		private System.Windows.Forms.Button lettersButton;
		private System.Windows.Forms.Button wordsButton;
		private System.Windows.Forms.Button sentencesButton;
		private System.Windows.Forms.Button resultsButton;
		#endregion

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new LogIn());
		}

		public LogIn()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.lettersButton = new System.Windows.Forms.Button();
			this.wordsButton = new System.Windows.Forms.Button();
			this.sentencesButton = new System.Windows.Forms.Button();
			this.resultsButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.TabIndex = 0;
			this.label1.Text = "اسم المستخدم - User Name:";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.userNameTextBox.Location = new System.Drawing.Point(24, 48);
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new System.Drawing.Size(292, 20);
			this.userNameTextBox.TabIndex = 1;
			this.userNameTextBox.TextChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
			// 
			// lettersButton
			// 
			this.lettersButton.Location = new System.Drawing.Point(24, 88);
			this.lettersButton.Name = "lettersButton";
			this.lettersButton.Size = new System.Drawing.Size(140, 32);
			this.lettersButton.TabIndex = 2;
			this.lettersButton.Text = "الحروف - Letters";
			this.lettersButton.Click += new System.EventHandler(this.lettersButton_Click);
			// 
			// wordsButton
			// 
			this.wordsButton.Location = new System.Drawing.Point(176, 88);
			this.wordsButton.Name = "wordsButton";
			this.wordsButton.Size = new System.Drawing.Size(140, 32);
			this.wordsButton.TabIndex = 3;
			this.wordsButton.Text = "الكلمات - Words";
			this.wordsButton.Click += new System.EventHandler(this.wordsButton_Click);
			// 
			// sentencesButton
			// 
			this.sentencesButton.Location = new System.Drawing.Point(24, 128);
			this.sentencesButton.Name = "sentencesButton";
			this.sentencesButton.Size = new System.Drawing.Size(140, 32);
			this.sentencesButton.TabIndex = 4;
			this.sentencesButton.Text = "الجمل - Sentences";
			this.sentencesButton.Click += new System.EventHandler(this.sentencesButton_Click);
			// 
			// resultsButton
			// 
			this.resultsButton.Location = new System.Drawing.Point(176, 128);
			this.resultsButton.Name = "resultsButton";
			this.resultsButton.Size = new System.Drawing.Size(140, 32);
			this.resultsButton.TabIndex = 5;
			this.resultsButton.Text = "النتائج - Results";
			this.resultsButton.Click += new System.EventHandler(this.resultsButton_Click);
			// 
			// LogIn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.OldLace;
			this.ClientSize = new System.Drawing.Size(340, 184);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.lettersButton);
			this.Controls.Add(this.wordsButton);
			this.Controls.Add(this.sentencesButton);
			this.Controls.Add(this.resultsButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "LogIn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "برنامج تعليم الخط العربي - Arabic Font Trainer";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event handlers

		private void userNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			userName = userNameTextBox.Text;
		}

		private void openLevel1(string type)
		{
			Level1 level1 = new Level1();
			level1.type = type;
			level1.MainFormPtr = this;
			this.Hide();
			level1.Show();
		}

		private void lettersButton_Click(object sender, System.EventArgs e)
		{
			openLevel1("L");
		}

		private void wordsButton_Click(object sender, System.EventArgs e)
		{
			openLevel1("W");
		}

		private void sentencesButton_Click(object sender, System.EventArgs e)
		{
			openLevel1("S");
		}

		private void resultsButton_Click(object sender, System.EventArgs e)
		{
			// viewResult_Load hides level2Ptr itself.
			viewResult results = new viewResult();
			results.MainFormPtr = this;
			results.level2Ptr = this;
			results.prevlogInPtr = this;
			results.userName = userName;
			results.resultFilePath = Draw.SAVED_RESULTS;
			results.resultFileName = "results.txt";
			results.Show();
		}

		#endregion
	}
}
