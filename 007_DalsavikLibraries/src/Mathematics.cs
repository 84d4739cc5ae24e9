namespace Dalsavik.Libraries
{
	public static class Mathematics
	{
		/// <summary>
		/// Returns the remainder of a division between two decimal values.
		/// </summary>
		/// <param name="dividend">The dividend of the division.</param>
		/// <param name="divisor">The divisor of the division.</param>
		/// <returns>
		/// The remainder of dividend/divisor.
		/// </returns>
		public static decimal Remainder(decimal dividend, decimal divisor)
		{
			const decimal max = 7.9m;
			const decimal min = -7.9m;

			if (dividend > max || dividend < min)
			{
				if (divisor < 1 && divisor > -1)
				{
					var tmp = divisor * 1E+20m;
					if (tmp < 1 && tmp > -1)
					{
						dividend %= (tmp * 1E+20m);
					}
					dividend %= tmp;
				}
			}



			return dividend % divisor;
		}


		public static decimal GreatestCommonDivisor(decimal a, decimal b)
		{
			decimal c;
			do
			{
				c = Remainder(a, b);
				a = b;
				b = c;
			}
			while (c != decimal.Zero);
			return a;
		}

		public static decimal LeastCommonMultiple(decimal a, decimal b)
		{
			decimal c = GreatestCommonDivisor(a, b);
			if (a > b)
				return a * (b / c);
			return b * (a / c);
		}
	}
}
