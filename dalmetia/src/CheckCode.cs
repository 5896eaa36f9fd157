/*
 * Shows a random verification code drawn as an image and keeps its text in CodeString so it can be
 * compared with user input. CreateCode picks CharCount characters from a 32-character set using
 * cryptographic random bytes. It then draws them on a white bitmap sized to the picture box. A new
 * code is made at construction, on each click of the picture, and whenever visibility changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public class CheckCode : XtraUserControl
    {
        /// <summary>
        /// Changing this does not redraw; the new length applies at the next CreateCode call.
        /// </summary>
        public int CharCount
        {
            get { return _charCountProperty; }
            set { _charCountProperty = value; }
        }

        public string CodeString
        {
            get { return _stringVariable; }
            set { _stringVariable = value; }
        }

        public CheckCode()
        {
            InitializeComponent();
            CreateCode();
        }

        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            CreateCode();
        }

        /// <summary>
        /// 生成验证码并绘制到图片上
        /// </summary>
        private void CreateCode()
        {
            const string chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
            var sb = new StringBuilder();
            // A negative CharCount is clamped to zero, giving an empty code and a blank image.
            var bytes = new byte[Math.Max(CharCount, 0)];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // 256 is a multiple of the 32 characters, so each byte maps evenly, e.g. byte 200
            // gives 200 % 32 = 8, the character 'A'.
            foreach (var b in bytes)
                sb.Append(chars[b % chars.Length]);
            CodeString = sb.ToString();

            // Clamped to 1 because Bitmap rejects a zero size, which can occur before layout.
            var w = Math.Max(pictureEdit1.Width, 1);
            var h = Math.Max(pictureEdit1.Height, 1);
            var bmp = new Bitmap(w, h);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font("Arial", h / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                // A font of half the height drawn a quarter down centres the text vertically, e.g.
                // h = 30 gives a 15 px font at y = 7.5.
                g.DrawString(CodeString, font, Brushes.DarkBlue, 2, h / 4f);
            }
            var old = pictureEdit1.Image;
            pictureEdit1.Image = bmp;
            // The old image is disposed only after the new one is assigned, so the editor never
            // holds a disposed bitmap.
            old?.Dispose();
        }

        private void CheckCode_VisibleChanged(object sender, EventArgs e)
        {
            CreateCode();
        }

        #region 属性声明

        private int _charCountProperty = 4;
        private string _stringVariable;
        private IContainer components = null;
        private PictureEdit pictureEdit1;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureEdit1 = new PictureEdit();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = DockStyle.Fill;
            this.pictureEdit1.Location = new Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new Size(100, 30);
            this.pictureEdit1.TabIndex = 0;
            this.pictureEdit1.Click += new EventHandler(this.pictureEdit1_Click);
            // 
            // CheckCode
            // 
            this.Controls.Add(this.pictureEdit1);
            this.Name = "CheckCode";
            this.Size = new Size(100, 30);
            this.VisibleChanged += new EventHandler(this.CheckCode_VisibleChanged);
            ((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
