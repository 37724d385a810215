/*
 * Clicking GO maximizes the form, stretches the picture box to fill the area below the Close
 * button, and draws a chart onto a new bitmap shown in it. The chart has axes, the curve
 * exp(-z²/2) for z from -5 to 5, and t-distribution curves for 1, 2, 5 and 20 degrees of freedom,
 * each with a legend line. The click handler sets the shared fields x0, y0, xu and yu before xpos
 * and ypos are called. It also assigns Module1.df before computing each t coefficient and curve.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrawNormal_t
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonGO;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// x0 and y0 are the pixel position of the chart origin; xu and yu are pixels per unit on
		/// each axis.
		/// </summary>
		int x0,y0,xu,yu;
		double coeff;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonGO = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonGO
			// 
			this.buttonGO.Location = new System.Drawing.Point(58, 108);
			this.buttonGO.Name = "buttonGO";
			this.buttonGO.Size = new System.Drawing.Size(75, 23);
			this.buttonGO.TabIndex = 0;
			this.buttonGO.Text = "GO";
			this.buttonGO.UseVisualStyleBackColor = true;
			this.buttonGO.Click += new System.EventHandler(this.buttonGO_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(163, 108);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(89, 182);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 263);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonGO);
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Truncates to int; with x0=500 and xu=90, xpos(5) gives 950 and xpos(-5.5) gives 5.
		/// </summary>
		private int xpos(double x)
		{
			return (int)(x0 + x*xu);
		}
		/// <summary>
		/// Subtracts because bitmap y grows downward; with y0=400 and yu=360, ypos(1.1) gives 4,
		/// near the top edge.
		/// </summary>
		private int ypos(double y)
		{
			return (int)(y0-y*yu);
		}

		/// <summary>
		/// Omits the 1/sqrt(2π) factor, so the peak at z=0 is 1.
		/// </summary>
		private double func_normal(double z)
		{
			return Math.Exp(-0.5*z*z);
		}

		private void buttonGO_Click(object sender, System.EventArgs e)
		{
			Graphics graph = null;
			string s;
			Pen pen = null;
			Font font = null;
			Brush br = null;
			SizeF size;

			Point [] points1 = null;
			Point [] points2 = null;
			Point [] points3 = null;
			Point [] points4 = null;
			Point [] points5 = null;

			float [] pat1 = null;
			float [] pat2 = null;
			float [] pat4 = null;
			float [] pat5 = null;

			
			// The buttons and picture box are then laid out from ClientSize read after maximizing.
			// GO is hidden, so this handler runs once from its button.
			WindowState = FormWindowState.Maximized;
			buttonGO.Hide();
			buttonClose.Top = 0;
			buttonClose.Left = ClientSize.Width - buttonClose.Width;
			
			pictureBox1.Top = buttonClose.Height;
			pictureBox1.Left = 0;
			pictureBox1.Width = ClientSize.Width;
			pictureBox1.Height = ClientSize.Height - buttonClose.Height;
			int wid = pictureBox1.Width;
			int hei = pictureBox1.Height;
			pictureBox1.Image = new Bitmap(wid, hei);
			graph = Graphics.FromImage(pictureBox1.Image);

			//  Draw Axes.
			x0 = wid/2;
			// The x axis sits at 80% of the height, leaving room below it for the tick labels. yu
			// scales value 1 to 90% of that distance.
			y0 = (int)(0.8*hei);
			xu = (int)(0.18*x0);
			yu = (int)(y0*0.9);
			pen = new Pen(Color.Black, 2);
			graph.DrawLine(pen, xpos(-5.5), ypos(0), xpos(5.5), ypos(0));
			graph.DrawLine(pen, xpos(0), ypos(-0.1), xpos(0), ypos(1.1));
			graph.DrawLine(pen, xpos(-5), ypos(0), xpos(-5), ypos(-0.03));
			graph.DrawLine(pen, xpos(5), ypos(0),   xpos( 5), ypos(-0.03));

			//  Normal Distribution
			coeff = 1/Math.Sqrt(2*Math.PI);
			pen.Width = 3;
			// Index i+500 maps i from -500 to 500 onto 1001 points, sampling z in steps of 0.01.
			points1 = new Point[1001];
			for(int i=-500; i<=500; i++)
			{
				points1[i+500] = new Point(xpos(i/100.0), ypos(func_normal(i/100.0)));
			}
			pen.DashCap = DashCap.Round;
			// The pen has no dash pattern yet, so the normal curve is drawn solid.
			graph.DrawLines(pen, points1);

			graph.DrawLine(pen, xpos(-5), ypos(0.6), xpos(-4), ypos(0.6));
			s = "Normal distribution";
			// The pixel size equals the height of 0.05 units, for example 400-382=18 pixels.
			font = new Font("ＭＳ ゴシック", ypos(0)-ypos(0.05), GraphicsUnit.Pixel);
			br = new SolidBrush(Color.Black);
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, xpos(-3.9), (float)(ypos(0.6) - size.Height/2.0));
			
			//  t-distribution df = 1
			Module1.df = 1.0;
			// The coefficient has the form Γ((df+1)/2)/(sqrt(π·df)·Γ(df/2)). Dividing by coeff
			// below puts each t curve on the same scale as the normal curve, which drops
			// 1/sqrt(2π).
			double coeff1 = Module1.gamma((Module1.df+1)/2.0)/(Math.Sqrt(Math.PI*Module1.df)*Module1.gamma(Module1.df/2.0));
			points2 = new Point[1001];
			for(int i=-500; i<=500; i++)
			{
				points2[i+500] = new Point(xpos(i/100.0), ypos(Module1.func_t(i/100.0)*coeff1/coeff));
			}
			pat1 = new float[2];
			pat1[0] = 8;  pat1[1] = 2;
			// Setting DashPattern on the shared pen also styles the legend sample drawn next, so
			// each sample matches its curve.
			pen.DashPattern = pat1;
			graph.DrawLines(pen, points2);

			// Legend rows sit at y = 1.0, 0.9, 0.8, 0.7 and 0.6, with each text drawn at -3.9 and
			// centered vertically on its row.
			graph.DrawLine(pen, xpos(-5), ypos(1), xpos(-4), ypos(1));
			s = "df = 1";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, xpos(-3.9), (float)(ypos(1.0) - size.Height/2.0));

			//  t-distribution df = 2
			Module1.df = 2.0;
			double coeff2 = Module1.gamma((Module1.df+1)/2.0)/(Math.Sqrt(Math.PI*Module1.df)*Module1.gamma(Module1.df/2.0));
			points3 = new Point[1001];
			for(int i=-500; i<=500; i++)
			{
				points3[i+500] = new Point(xpos(i/100.0), ypos(Module1.func_t(i/100.0)*coeff2/coeff));
			}
			pat2 = new float[4];
			pat2[0] = 8;  pat2[1] = 2;  pat2[2] = 2;  pat2[3] = 2;
			pen.DashPattern = pat2;
			graph.DrawLines(pen, points3);

			graph.DrawLine(pen, xpos(-5), ypos(0.9), xpos(-4), ypos(0.9));
			s = "df = 2";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, xpos(-3.9), (float)(ypos(0.9) - size.Height/2.0));

			//  t-distribution df = 5
			Module1.df = 5.0;
			double coeff3 = Module1.gamma((Module1.df+1)/2.0)/(Math.Sqrt(Math.PI*Module1.df)*Module1.gamma(Module1.df/2.0));
			points4 = new Point[1001];
			for(int i=-500; i<=500; i++)
			{
				points4[i+500] = new Point(xpos(i/100.0), ypos(Module1.func_t(i/100.0)*coeff3/coeff));
			}
			pat4 = new float[2];
			pat4[0] = 4;  pat4[1] = 2;
			pen.DashPattern = pat4;
			graph.DrawLines(pen, points4);

			graph.DrawLine(pen, xpos(-5), ypos(0.8), xpos(-4), ypos(0.8));
			s = "df = 5";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, xpos(-3.9), (float)(ypos(0.8) - size.Height/2.0));

			//  t-distribution df = 20
			Module1.df = 20.0;
			double coeff4 = Module1.gamma((Module1.df+1)/2.0)/(Math.Sqrt(Math.PI*Module1.df)*Module1.gamma(Module1.df/2.0));
			points5 = new Point[1001];
			for(int i=-500; i<=500; i++)
			{
				points5[i+500] = new Point(xpos(i/100.0), ypos(Module1.func_t(i/100.0)*coeff4/coeff));
			}
			pat5 = new float[2];
			pat5[0] = 2;  pat5[1] = 2;
			pen.DashPattern = pat5;
			graph.DrawLines(pen, points5);

			graph.DrawLine(pen, xpos(-5), ypos(0.7), xpos(-4), ypos(0.7));
			s = "df = 20";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, xpos(-3.9), (float)(ypos(0.7) - size.Height/2.0));



			s = "-5";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, (float)(xpos(-5.0) - size.Width/2.0), (float)(ypos(0.0) + (int)(size.Height*0.8)));

			s = "0";
			size = graph.MeasureString(s, font);
			// "0" is shifted left by 1.5 text widths so it clears the vertical axis; "-5" and "5"
			// are centered under their tick marks.
			graph.DrawString(s, font, br, (float)(xpos(0.0) - (int)(size.Width*1.5)), (float)(ypos(0.0) + (int)(size.Height*0.5)));

			s = "5";
			size = graph.MeasureString(s, font);
			graph.DrawString(s, font, br, (float)(xpos(5.0) - size.Width/2.0), (float)(ypos(0.0) + (int)(size.Height*0.8)));

		}

	}
}
