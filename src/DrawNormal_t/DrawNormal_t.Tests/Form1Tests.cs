/*
 * Tests the DrawNormal_t program. One test starts the built executable under mono and checks that
 * it keeps running. Others check that Close disposes the form, and that GO hides itself, moves
 * Close to the top right and fills the picture box with a bitmap whose pixels lie on the df = 1
 * and df = 2 curves. The last checks gamma and func_t against known values.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DrawNormal_t.Tests
{
	public class Form1Tests
	{
		[Fact]
		public void StartBringsUpTheWindow()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DrawNormal_t.exe");
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
			info.UseShellExecute = false;
			Process p = Process.Start(info);
			try
			{
				// WaitForExit returns false while the process is still running after 5000 ms.
				Assert.False(p.WaitForExit(5000));
			}
			finally
			{
				if(!p.HasExited)
				{
					// Ends the process so that it does not outlive the test.
					p.Kill();
				}
			}
		}

		[Fact]
		public void CloseClosesTheWindow()
		{
			Form1 form = new Form1();
			form.Show();
			((Button)form.Controls["buttonClose"]).PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void GoDrawsTheCurves()
		{
			using(Form1 form = new Form1())
			{
				form.Show();
				Button go = (Button)form.Controls["buttonGO"];
				Button close = (Button)form.Controls["buttonClose"];
				PictureBox box = (PictureBox)form.Controls["pictureBox1"];
				go.PerformClick();

				Assert.False(go.Visible);
				Assert.Equal(0, close.Top);
				Assert.Equal(form.ClientSize.Width, close.Right);
				Bitmap bmp = Assert.IsType<Bitmap>(box.Image);
				Assert.Equal(box.Size, bmp.Size);

				//  Scale as Form1's xpos and ypos; t densities for df = 1 and 2 in closed form,
				//  relative to the normal density's peak, on the columns just right of the y axis.
				int x0 = bmp.Width/2, y0 = (int)(0.8*bmp.Height), xu = (int)(0.18*x0), yu = (int)(y0*0.9);
				double coeff = 1/Math.Sqrt(2*Math.PI);
				int on1 = 0, on2 = 0, between = 0;
				// Samples columns 3 to 14 pixels right of the axis.
				for(int c = x0 + 3; c < x0 + 15; c++)
				{
					double x = (double)(c - x0)/xu;
					double t1 = 1/(Math.PI*(1 + x*x))/coeff;
					double t2 = Math.Pow(2 + x*x, -1.5)/coeff;
					on1 += Drawn(bmp, c, (int)(y0 - t1*yu));
					on2 += Drawn(bmp, c, (int)(y0 - t2*yu));
					between += Drawn(bmp, c, (int)(y0 - (t1 + t2)/2*yu));
				}
				Assert.True(on1 > 0, "df = 1 curve");
				Assert.True(on2 > 0, "df = 2 curve");
				// If any pixel is drawn at the midpoint between the two curves, this fails.
				Assert.Equal(0, between);
			}
		}

		//  1 when a pixel within two rows of (x, y) is drawn on the transparent bitmap.
		static int Drawn(Bitmap bmp, int x, int y)
		{
			for(int dy = -2; dy <= 2; dy++)
			{
				if(bmp.GetPixel(x, y + dy).A != 0)
				{
					return 1;
				}
			}
			return 0;
		}

		[Fact]
		public void GammaAndTDensity()
		{
			Assert.Equal(1.0, Module1.gamma(1.0), 1e-9);
			Assert.Equal(2.0, Module1.gamma(3.0), 1e-9);
			// gamma(0.5) multiplies 0.5 through 7.5 before applying Stirling's series at 8.5.
			Assert.Equal(Math.Sqrt(Math.PI), Module1.gamma(0.5), 1e-9);
			Assert.Equal(1133278.388948786, Module1.gamma(10.5), 1e-3);
			Module1.df = 5.0;
			// With df = 5 and x = 2 this is 1.8 to the power −3.
			Assert.Equal(Math.Pow(1.8, -3), Module1.func_t(2.0), 1e-12);
		}
	}
}
