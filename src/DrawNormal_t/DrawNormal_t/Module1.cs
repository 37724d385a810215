using System;

namespace DrawNormal_t
{
	public class Module1
	{
		//  Degrees of freedom of the t-distribution drawn by func_t.
		public static double df;

		//  Gamma function for x > 0: shift x up to 8 or more, take Stirling's series
		//  for log gamma there, and divide by the product of the steps.
		public static double gamma(double x)
		{
			double p = 1.0;
			// For example, 0.5 shifts to 8.5 with p = 0.5·1.5·…·7.5; at x = 0, p becomes 0 and the
			// result is infinite.
			while(x < 8.0)
			{
				p *= x;
				x += 1.0;
			}
			double lg = (x-0.5)*Math.Log(x) - x + 0.5*Math.Log(2*Math.PI)
				+ 1/(12*x) - 1/(360*x*x*x) + 1/(1260*x*x*x*x*x);
			return Math.Exp(lg)/p;
		}

		//  t density for df degrees of freedom, without its constant.
		public static double func_t(double x)
		{
			// Reads the static df, so set it first.
			return Math.Pow(1 + x*x/df, -(df+1)/2.0);
		}
	}
}
