/*
 * Shows a learner's saved images with their grades and notes, lets them delete checked images, and
 * lets them email checked images together with their grades and notes. On load, getImagesInfo
 * reads every line of the comma-separated results file whose first field matches the logged-in
 * user. It fills five parallel ArrayLists and the checked list box, so index i means the same
 * image in all six. Selecting an entry loads its picture and centres the scrolling panel with
 * initPanel1 followed by initPanel2. Deleting removes the files and index i from every list, then
 * reWriteResultsFile rebuilds the file; level2Ptr and prevlogInPtr must be set before the form
 * loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Mail;


namespace ArabicFontTrainer
{
	/// <summary>
	/// Summary description for viewResult.
	/// </summary>
	public class viewResult : System.Windows.Forms.Form
	{
		#region members
		/// <summary>
		/// Form hidden when this one loads and shown again by the Back picture; it must be non-null
		/// before Load.
		/// </summary>
		public System.Windows.Forms.Form  level2Ptr;
		
		/// <summary>
		/// Closed right after this form when the learner confirms quitting.
		/// </summary>
		public System.Windows.Forms.Form  MainFormPtr;
		public System.Windows.Forms.Form StartFormPtr;
		/// <summary>
		/// Its userName picks which results-file lines belong to this learner, and it also forms
		/// the mail subject.
		/// </summary>
		public LogIn prevlogInPtr;
		public string userName;
		public string resultFileName;
		/// <summary>
		/// Concatenated directly with file names and with resultFileName, with no separator added,
		/// so it must end with its own separator.
		/// </summary>
		public string resultFilePath;
		/// <summary>
		/// These five lists stay index-aligned with each other and with the checked list box items;
		/// every add or remove must touch all of them at the same index.
		/// </summary>
		public ArrayList imagesNames;
		public ArrayList grades;
		public ArrayList Notes;
		public ArrayList imagesFullPaths;
		public ArrayList imagesDates;

		//---------------GUI members-----------------------
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox gradeTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox notesRichTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckedListBox imagesNamesCheckedListBox;
		private System.Windows.Forms.Button sendMessageBttn;

		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox backPictureBox;
		private System.Windows.Forms.Label closeLabel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel userImPanel;
		private System.Windows.Forms.PictureBox userImPictureBox;

		private System.Windows.Forms.PictureBox backGroundPicBox;
		private System.ComponentModel.Container components = null;
		#endregion
		public viewResult()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		// clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// When disposing, owned components are released first, and the finally block still
			// runs base disposal if that release throws.
			if( disposing )
			{
				try
				{
					this.DisposeComponents();
				}
				finally { base.Dispose( true );
				} 


			}
			else
             base.Dispose( false );

		}
	
		private void DisposeComponents()
		{
			if( components != null )
				components.Dispose();
			GC.Collect();
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(viewResult));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.userImPanel = new System.Windows.Forms.Panel();
            this.userImPictureBox = new System.Windows.Forms.PictureBox();
            this.backGroundPicBox = new System.Windows.Forms.PictureBox();
            this.gradeTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.notesRichTextBox = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.imagesNamesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.sendMessageBttn = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.backPictureBox = new System.Windows.Forms.PictureBox();
            this.closeLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.userImPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userImPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backGroundPicBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.userImPanel);
            this.groupBox1.Controls.Add(this.backGroundPicBox);
            this.groupBox1.Controls.Add(this.gradeTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.notesRichTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox1.Location = new System.Drawing.Point(14, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(445, 450);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "الصورة - Image:";
            // 
            // userImPanel
            // 
            this.userImPanel.AutoScroll = true;
            this.userImPanel.Controls.Add(this.userImPictureBox);
            this.userImPanel.Location = new System.Drawing.Point(50, 29);
            this.userImPanel.Name = "userImPanel";
            this.userImPanel.Size = new System.Drawing.Size(350, 290);
            this.userImPanel.TabIndex = 21;
            // 
            // userImPictureBox
            // 
            this.userImPictureBox.BackColor = System.Drawing.Color.White;
            this.userImPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userImPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userImPictureBox.Location = new System.Drawing.Point(0, 0);
            this.userImPictureBox.Name = "userImPictureBox";
            this.userImPictureBox.Size = new System.Drawing.Size(350, 290);
            this.userImPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.userImPictureBox.TabIndex = 1;
            this.userImPictureBox.TabStop = false;
            // 
            // backGroundPicBox
            // 
            this.backGroundPicBox.BackColor = System.Drawing.Color.White;
            this.backGroundPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backGroundPicBox.Location = new System.Drawing.Point(50, 29);
            this.backGroundPicBox.Name = "backGroundPicBox";
            this.backGroundPicBox.Size = new System.Drawing.Size(350, 290);
            this.backGroundPicBox.TabIndex = 20;
            this.backGroundPicBox.TabStop = false;
            // 
            // gradeTextBox
            // 
            this.gradeTextBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.gradeTextBox.Location = new System.Drawing.Point(51, 333);
            this.gradeTextBox.Name = "gradeTextBox";
            this.gradeTextBox.Size = new System.Drawing.Size(179, 20);
            this.gradeTextBox.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label2.Location = new System.Drawing.Point(236, 333);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(204, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "العلامة المستحقة - Deserved Grade:";
            // 
            // notesRichTextBox
            // 
            this.notesRichTextBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.notesRichTextBox.Location = new System.Drawing.Point(51, 359);
            this.notesRichTextBox.Name = "notesRichTextBox";
            this.notesRichTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.notesRichTextBox.Size = new System.Drawing.Size(179, 74);
            this.notesRichTextBox.TabIndex = 16;
            this.notesRichTextBox.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(338, 376);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "ملاحظات - Notes:";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.imagesNamesCheckedListBox);
            this.groupBox2.Controls.Add(this.sendMessageBttn);
            this.groupBox2.Controls.Add(this.deleteButton);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox2.Location = new System.Drawing.Point(472, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(292, 450);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "اختر اسم ملف الصورة - Choose image file name:";
            // 
            // imagesNamesCheckedListBox
            // 
            this.imagesNamesCheckedListBox.FormattingEnabled = true;
            this.imagesNamesCheckedListBox.HorizontalScrollbar = true;
            this.imagesNamesCheckedListBox.Location = new System.Drawing.Point(50, 29);
            this.imagesNamesCheckedListBox.Name = "imagesNamesCheckedListBox";
            this.imagesNamesCheckedListBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.imagesNamesCheckedListBox.Size = new System.Drawing.Size(198, 289);
            this.imagesNamesCheckedListBox.TabIndex = 14;
            this.imagesNamesCheckedListBox.UseCompatibleTextRendering = true;
            this.imagesNamesCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.imagesNamesCheckedListBox_SelectedIndexChanged);
            // 
            // sendMessageBttn
            // 
            this.sendMessageBttn.BackColor = System.Drawing.Color.White;
            this.sendMessageBttn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sendMessageBttn.BackgroundImage")));
            this.sendMessageBttn.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.sendMessageBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sendMessageBttn.Location = new System.Drawing.Point(39, 358);
            this.sendMessageBttn.Name = "sendMessageBttn";
            this.sendMessageBttn.Size = new System.Drawing.Size(91, 74);
            this.sendMessageBttn.TabIndex = 13;
            this.sendMessageBttn.Text = "إرسال - Send";
            this.sendMessageBttn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.sendMessageBttn.UseVisualStyleBackColor = false;
            this.sendMessageBttn.Click += new System.EventHandler(this.sendMessageBttn_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.BackColor = System.Drawing.Color.White;
            this.deleteButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deleteButton.BackgroundImage")));
            this.deleteButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.deleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deleteButton.Location = new System.Drawing.Point(154, 363);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(112, 51);
            this.deleteButton.TabIndex = 12;
            this.deleteButton.Text = "حذف         Delete";
            this.deleteButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.UseVisualStyleBackColor = false;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label1.Location = new System.Drawing.Point(81, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "عودة - Back";
            // 
            // backPictureBox
            // 
            this.backPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.backPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backPictureBox.BackgroundImage")));
            this.backPictureBox.Location = new System.Drawing.Point(58, 14);
            this.backPictureBox.Name = "backPictureBox";
            this.backPictureBox.Size = new System.Drawing.Size(42, 47);
            this.backPictureBox.TabIndex = 50;
            this.backPictureBox.TabStop = false;
            this.backPictureBox.Click += new System.EventHandler(this.backPictureBox_Click);
            // 
            // closeLabel
            // 
            this.closeLabel.AutoSize = true;
            this.closeLabel.BackColor = System.Drawing.Color.Transparent;
            this.closeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.closeLabel.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeLabel.ForeColor = System.Drawing.Color.Maroon;
            this.closeLabel.Location = new System.Drawing.Point(11, 14);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.closeLabel.Size = new System.Drawing.Size(43, 47);
            this.closeLabel.TabIndex = 49;
            this.closeLabel.Text = "X";
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.closeLabel);
            this.groupBox3.Controls.Add(this.backPictureBox);
            this.groupBox3.Location = new System.Drawing.Point(5, -3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(767, 517);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            // 
            // viewResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.OldLace;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(776, 517);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "viewResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.viewResult_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.userImPanel.ResumeLayout(false);
            this.userImPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userImPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backGroundPicBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion


		#region class functions

		/// <summary>
		/// Nothing is built or sent unless the learner answers Yes; every checked index i adds one
		/// attachment and one block of body text.
		/// </summary>
		private void CreateMessageWithAttachment(string server, CheckedListBox imagesNamesCheckedListBox)
		{


            if (MessageBox.Show("هل أنت متأكد من أنك تريد إرسال الملفات المحددة؟\n Are you sure you want to send the selected images?",
                "Confirm Sending - تأكيد الإرسال", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                int i;
                SmtpClient smtp;
                StringBuilder sb = new StringBuilder();
                MailMessage msg = new MailMessage("trainer.sender@mail.example", "trainer.reviewer@mail.example");
    
                // Indexes into imagesNames, grades and Notes by list box position, so it relies on
                // those lists being aligned; checked items 0 and 2 give blocks numbered 0 and 2
                // and two attachments.
                for (i = 0; i < imagesNamesCheckedListBox.Items.Count; i++)
                    if (imagesNamesCheckedListBox.GetItemChecked(i))
                    {
                        // Specify the file to be attached and sent.
                        string file = this.resultFilePath + (string)this.imagesNames[i];
                        sb.Append("Number: " + i + " grade:" + grades[i] + "\n Notes:" + Notes[i] + "\n\n");

                        System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(file, "image/gif");
                    // Add the file attachment to this e-mail message.
                        msg.Attachments.Add(data);
                    }

                // windows-1256 matches the encoding of the results file, so Arabic notes copied
                // from it keep their characters in the mail.
                msg.BodyEncoding = Encoding.GetEncoding("windows-1256");
                msg.SubjectEncoding = Encoding.GetEncoding("windows-1256");

                msg.Subject = "From: " + prevlogInPtr.userName;
                msg.Body = sb.ToString();
                // Send the message. Include your SMTP server name and port.
                smtp = new SmtpClient(server);
                smtp.Host = server;
                // Port 587 with EnableSsl set.
                smtp.Port = 587;
                smtp.EnableSsl = true;
                // For an authenticated SMTP server, include a System.Net.NetworkCredential class
                // that has a valid SMTP account name and password.
                System.Net.NetworkCredential smtpInfo =
                    new System.Net.NetworkCredential("trainer.sender@mail.example", "<SMTP_PASSWORD>");
                smtp.Credentials = smtpInfo;
                // Any send failure, including having no connection, shows one warning and is not
                // rethrown.
                try
                {

                    smtp.Send(msg);

                    MessageBox.Show("!لقد تم الإرسال بنجاح\n Sent successfully!", "!تم الإرسال - Sent!", MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("تعذّر إرسال الملفات... تأكّد من كون جهازك متصلاً بالانترنت\n The selected files could not be sent... make sure you are connected to the Internet",
                         "!Warning - تنبيه", MessageBoxButtons.OK,
                         MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                }
                
                // The client, the attachments with their open files, and the message are disposed
                // whether or not Send succeeded. Only the Yes branch creates them.
                smtp.Dispose();
                msg.Attachments.Dispose();
                msg.Dispose();
            }

		}

		/// <summary>
		/// Replaces this learner's lines in the results file with lines built from the current
		/// lists.
		/// </summary>
		private void reWriteResultsFile(string fileName)
		{

            try
            {
                int i;
                // The file is overwritten, not appended. It uses the same windows-1256 encoding as
                // getImagesInfo so that Arabic notes survive the round trip.
                // The other learners' lines are written back as they were.
                string[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1256"));
                // The whole file is already in memory, because opening the writer with append set
                // to false truncates it.
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("windows-1256"));
                // A line is kept when its first comma field is not the current user name; the
                // user's own lines are all dropped here and rewritten below.
                foreach (string line in lines)
                    if (line.Split(',')[0] != prevlogInPtr.userName)
                        sw.WriteLine(line);
                for (i = 0; i < imagesNames.Count; i++)
                {
                    // The field order date, name, full path, grade, notes matches fields 1 to 5
                    // read back by getImagesInfo.
                    sw.WriteLine(prevlogInPtr.userName + "," + (string)imagesDates[i]
                        + "," + (string)imagesNames[i] + "," + (string)imagesFullPaths[i]
                        + "," + (string)grades[i] + "," + (string)Notes[i]);
                }
                sw.Close();

            }
            catch (Exception e)
            {
                // Any read or write error is reported with a generic message and is not rethrown.
                MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n Unknown Error has occured... please restart the program and try again", "!Warning - تنبيه", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
		}

		/// <summary>
		/// Resets the panel to the frame's size and position and resizes the picture box to match,
		/// so initPanel2 always starts from the same state.
		/// </summary>
		private void initPanel1(PictureBox picBox, Panel userImPanel, PictureBox backGroundPicBox)
		{
			userImPanel.Width = backGroundPicBox.Width;
			userImPanel.Height = backGroundPicBox.Height;
			picBox.Width = backGroundPicBox.Width;
			picBox.Height = backGroundPicBox.Height;
			userImPanel.Left = backGroundPicBox.Left;
			userImPanel.Top = backGroundPicBox.Top;
		}

		/// <summary>
		/// Centres the panel over the frame once Load has auto-sized the picture box to the image.
		/// For a 350x290 frame and a 200x100 image, horiz is 75 and vert is 95, so the panel moves
		/// 75 right and 95 down and shrinks to 200x100.
		/// </summary>
		private void initPanel2(PictureBox picBox, Panel userImPanel, PictureBox backGroundPicBox)
		{
			int horiz, vert;
			
			// Integer division truncates, so a difference of 151 gives an offset of 75.
			horiz = backGroundPicBox.Width - picBox.Width;
			horiz = horiz / 2;
			vert = backGroundPicBox.Height - picBox.Height;
			vert = vert / 2;
			int left = backGroundPicBox.Left + horiz;
			int top = backGroundPicBox.Top + vert;

			// An image wider than the frame gives a negative horiz; the panel stays at the frame's
			// left edge with the frame's width from initPanel1, and AutoScroll lets it scroll.
			if (horiz < 0)
			{
				userImPanel.Left = backGroundPicBox.Left;
				// do nothing...
			}
			else
			{
				userImPanel.Left = left;
				userImPanel.Width =  picBox.Width;

			}

			// The vertical axis is handled on its own, so a 500x200 image scrolls horizontally yet
			// is centred vertically with an offset of 45.
			if (vert < 0)
			{
				userImPanel.Top = backGroundPicBox.Top;

			}
			else
			{
				userImPanel.Top = top;
				userImPanel.Height = picBox.Height;
			}
			
		}

		/// <summary>
		/// Returns the names list and fills the out lists for lines whose first field equals
		/// userName. The out lists are assigned before the try, so they exist even when null is
		/// returned on an error.
		/// </summary>
		private ArrayList getImagesInfo(ref CheckedListBox imagesNamesCheckedListBox,
			string userName, string fileName,
			out ArrayList grades, out ArrayList Notes,
			out ArrayList imagesFullPaths, out ArrayList imagesDates)
		{
			string data = "";
			char[] seps = ",".ToCharArray();
			string imagePath;
			string imageName;
			string uName;
			string date;
			ArrayList imagesNames = new ArrayList();
			StreamReader sr = null;
            imagesFullPaths = new ArrayList();
            Notes = new ArrayList();
            grades = new ArrayList();
            imagesDates = new ArrayList();

			try
			{
				sr = new StreamReader(fileName, Encoding.GetEncoding("windows-1256"));
				
				while (true)
				{
					// Read the lines from the file until the end 
					// of the file is reached.
					data = sr.ReadLine();
					// Reading stops at the first empty line as well as at end of file, so any
					// lines after a blank line are not loaded.
					if (data == null || data == "")
						break;
					if (data.Split(seps)[0] == userName)
					{
                            date = data.Split(seps)[1];
                            imageName = data.Split(seps)[2];
				            imagePath = data.Split(seps)[3];
                            imagesNames.Add(imageName);
                            imagesFullPaths.Add(imagePath);
                            imagesDates.Add(date);
                            // A full-path field holding a single space marks an image with no
                            // separate path; the list then shows the image name instead.
                            if (imagePath == " ")
                                uName = imageName;
                            else
                                uName = imagePath;
                            // The list text is the name or path followed by a label and the date,
                            // so list positions line up with the parallel lists.
                            imagesNamesCheckedListBox.Items.Add(uName + ", أنشئ بتاريخ: " + date);

                            // Grades and notes are kept as strings; a grade of "-1" is treated as
                            // ungraded when shown.
                            grades.Add(data.Split(seps)[4]);
                            Notes.Add(data.Split(seps)[5]);
					}
				}
				sr.Close();
			}
			catch (FileNotFoundException e)
			{
				MessageBox.Show("!يوجد ملف مفقود\n Missing File!", "!Warning - تنبيه", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // On any failure the caller stores null in imagesNames, while items added before
                // the failure stay in the list box.
                return null;
			}
			catch (Exception e)
			{
                MessageBox.Show("قد حصل خطأ غير معروف... أعد تشغيل البرنامج ثم حاول مرة أخرى\n Unknown Error has occured... please restart the program and try again", "!Warning - تنبيه", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return null;
			}
			finally
			{
				// The reader is closed when a line fails to parse as well.
				if (sr != null)
					sr.Close();
			}
			return imagesNames;
			
		}     
        
  
        #endregion

        #region Event handlers

        private void closeLabel_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("هل أنت متأكد من أنك تريد إغلاق البرنامج؟\n Are you sure you want to quit?",
                "Confirm Close Request - تأكيد الإغلاق", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                this.Close();
                this.MainFormPtr.Close();
            }
        }

        private void backPictureBox_Click(object sender, System.EventArgs e)
        {
            // After hiding the form, this releases its images and control collections, shows
            // level2Ptr, and disposes the form, so the form cannot be shown again.
            this.Hide();
            if (sendMessageBttn.BackgroundImage != null)
                sendMessageBttn.BackgroundImage.Dispose();
            if (deleteButton.BackgroundImage != null)
                deleteButton.BackgroundImage.Dispose();
            if (backPictureBox.BackgroundImage != null)
                backPictureBox.BackgroundImage.Dispose();
            if (this.BackgroundImage != null)
                this.BackgroundImage.Dispose();

            if (userImPictureBox.Image != null)
                userImPictureBox.Image.Dispose();

            // Each control collection is disposed only when it implements IDisposable.
            if (userImPanel.Controls is IDisposable)
                ((IDisposable)userImPanel.Controls).Dispose();
            if (groupBox1.Controls is IDisposable)
                ((IDisposable)groupBox1.Controls).Dispose();
            if (groupBox2.Controls is IDisposable)
                ((IDisposable)groupBox2.Controls).Dispose();
            if (groupBox3.Controls is IDisposable)
                ((IDisposable)groupBox3.Controls).Dispose();
            this.level2Ptr.Show();
            if (this.Controls is IDisposable)
                ((IDisposable)this.Controls).Dispose();
            GC.Collect();
            this.Dispose();
        }

        private void viewResult_Load(object sender, System.EventArgs e)
        {
            // The previous form is hidden before the file is read, so it stays hidden even when
            // loading reports an error.
            this.level2Ptr.Hide();

            imagesNames = getImagesInfo(ref imagesNamesCheckedListBox, prevlogInPtr.userName, resultFilePath
                + resultFileName, out grades, out Notes, out imagesFullPaths, out imagesDates);
            // An empty list, whether the learner has no lines or the read failed early, produces
            // an informational message.
            if (imagesNamesCheckedListBox.Items.Count == 0)
                MessageBox.Show("ليس لديك أية صور خاصة بك\n You don't have any images to display", "!Warning - تنبيه",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        private void imagesNamesCheckedListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                // The reset comes before Load because the AutoSize picture box takes the image's
                // size on Load, and initPanel2 then centres on that size.
                this.initPanel1(this.userImPictureBox, this.userImPanel, this.backGroundPicBox);
                this.userImPictureBox.Load(resultFilePath + (string)imagesNames[imagesNamesCheckedListBox.SelectedIndex]);
                this.initPanel2(this.userImPictureBox, this.userImPanel, this.backGroundPicBox);
                notesRichTextBox.Text = (string)Notes[imagesNamesCheckedListBox.SelectedIndex];
                string grade = (string)grades[imagesNamesCheckedListBox.SelectedIndex];
                // A grade of "-1" means the image has not been graded, so explanatory text is
                // shown instead of the number.
                if (grade == "-1")
                    gradeTextBox.Text = "لا يوجد علامة (لم يتم التقييم)\n No grades to display";
                else
                    gradeTextBox.Text = grade;
            }
            catch (Exception ex)
            {
                // do nothing ...
            }
        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {

            if (MessageBox.Show("هل أنت متأكد من أنك تريد حذف الملفات المحددة؟\n Are you sure you want to delete the selected images?",
                "Confirm Delete - تأكيد الحذف", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                int i;
                // Items.Count is read again on every pass, because entries are removed inside the
                // loop.
                for (i = 0; i < imagesNamesCheckedListBox.Items.Count; i++)
                    if (imagesNamesCheckedListBox.GetItemChecked(i))
                    {
                        string pathName = (string)this.imagesFullPaths[i];
                        //delete
                        try
                        {
                            // A single-space full path means only the copy under resultFilePath
                            // exists; otherwise the file at the full path and that copy are both
                            // deleted.
                            if (pathName == " ")
                            {
                                pathName = resultFilePath + (string)imagesNames[i];
                                File.Delete(pathName);
                            }
                            else
                            {
                                File.Delete(pathName);
                                pathName = resultFilePath + (string)imagesNames[i];
                                File.Delete(pathName);
                            }   
                        }
                        catch (Exception ex)
                        {
                            // A picture that could not be deleted keeps its entry.
                            continue;
                        }
                        // pathName now holds the resultFilePath copy, which is what the picture
                        // box loaded; if that picture was on screen it is released and the panel
                        // is reset.
                        if (userImPictureBox.ImageLocation == pathName)
                        {
                            if (this.userImPictureBox.Image != null)
                                this.userImPictureBox.Image.Dispose();
                            userImPictureBox.Image = null;
                            this.initPanel1(this.userImPictureBox, this.userImPanel, this.backGroundPicBox);
                            gradeTextBox.Text = "";
                            notesRichTextBox.Text = "";
                        }
                        // Removing index i from the list box and all five lists keeps them
                        // aligned. The i-- makes the next pass look at the item that shifted into
                        // i: with items 0 to 3 and items 1 and 2 checked, removing 1 brings the
                        // old 2 to index 1, and it is checked next.
                        this.imagesNamesCheckedListBox.Items.RemoveAt(i);
                        this.imagesFullPaths.RemoveAt(i);
                        imagesNames.RemoveAt(i);
                        imagesDates.RemoveAt(i);
                        Notes.RemoveAt(i);
                        grades.RemoveAt(i);
                        i--;				// because item has been already deleted!
                        // The placeholder image is loaded by a relative name, so it resolves
                        // against the current working directory.
                        userImPictureBox.Load("blank2.jpg");
                        gradeTextBox.Text = "";
                        notesRichTextBox.Text = "";

                    }
                // The learner's lines are rebuilt from the lists that remain after the removals.
                reWriteResultsFile(resultFilePath + resultFileName);
            }
        }

        private void sendMessageBttn_Click(object sender, System.EventArgs e)
        {
            // The SMTP host comes from the SmtpServer application setting.
            CreateMessageWithAttachment(System.Configuration.ConfigurationManager.AppSettings["SmtpServer"], this.imagesNamesCheckedListBox);
        }

        #endregion
    }
}
