/*
 * Computes the times of the moon's new, first-quarter, full and last-quarter phases and maps a
 * time to the phase in effect. FromLunarPhase builds a mean phase time from a quarter-lunation
 * count, then adds periodic correction series in several angles to get the actual instant.
 * LunarPhase first estimates the count from the average synodic month and then calls
 * FromLunarPhase to check that `when` lies between the start of that phase and the start of the
 * next. Both methods count from FirstNewMoonIn2000 and use UTC.
 */
using System;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Astronomical date computations: the times of the lunar phases.
	/// </summary>
	public static class DateTimeUtilities {
		/// <summary>
		/// Return the lunar phase number (quarter lunations counted from the first new moon of 2000) that is in effect at the given DateTime.
		/// Taken modulo 4, the values 0, 1, 2, 3 correspond to new moon, first quarter, full moon and last quarter.
		/// Successive values are roughly a week apart.
		/// </summary>
		/// <param name="when">The DateTime to check.</param>
		/// <returns></returns>
		public static int LunarPhase(DateTime when) {
			// Estimates the quarter-lunation count from elapsed ticks; one quarter is about 7.38
			// days, so 10 days after FirstNewMoonIn2000 gives 10/29.53*4 = 1.35, which becomes 1.
			// The int cast truncates toward zero, so 2 days before the epoch gives -0.27 and then
			// 0.
			int n = (int)((when - FirstNewMoonIn2000).Ticks / (double)AverageSynodicMonth.Ticks * 4);
			// Compares n with the counts taken ten days earlier and ten days later, which are
			// about 1.35 quarters away on each side.
			if ((n > (int)(((when - FirstNewMoonIn2000).Ticks - TimeSpan.FromDays(10).Ticks) / (double)AverageSynodicMonth.Ticks * 4))
			 || (n < (int)(((when - FirstNewMoonIn2000).Ticks + TimeSpan.FromDays(10).Ticks) / (double)AverageSynodicMonth.Ticks * 4))) {
				// The true phase instants can be hours away from the mean-month estimate, so the
				// exact start times of phases n and n+1 are checked and n is moved by one. For a
				// date 2 days before the epoch, n = 0 is too late, so it becomes -1.
				if (when < FromLunarPhase(n)) {
					--n;
				} else if (when >= FromLunarPhase(n + 1)) {
					++n;
				}
			}
			// The result can be negative for dates before the epoch, and it satisfies
			// FromLunarPhase(n) <= when < FromLunarPhase(n+1) after the adjustment above.
			return n;
		}


		/// <summary>
		/// Return the DateTime of the given lunar phase (see LunarPhase for the format of lunarphase).
		/// </summary>
		/// <param name="lunarphase"></param>
		/// <returns></returns>
		public static DateTime FromLunarPhase(int lunarphase) {
			// k counts whole lunations and can be fractional; phase 5 gives k = 1.25, a first
			// quarter one lunation after the epoch.
			double k = lunarphase / 4.0;
			// Normalises the remainder so that negative phase numbers still give 0..3; for
			// example, -1 gives ((-1)+4)%4 = 3, a last quarter.
			int ph = ((lunarphase % 4) + 4) % 4;
			double T = k / 1236.85;
			// JD here is days since 2000-01-01 00:00 UTC, not a true Julian day. It starts at the
			// epoch's offset of about 5.598 days and adds k mean months plus a small term in T
			// squared.
			double JD = (FirstNewMoonIn2000-new DateTime(2000,1,1,0,0,0,DateTimeKind.Utc)).TotalDays + AverageSynodicMonth.TotalDays*k +
				+ T*T*(0.0001337+T*(-0.00000015+0.00000000073*T));
			// The angles below are in degrees and grow linearly in k with small T corrections;
			// each one is converted to radians right after it is computed, because Math.Sin and
			// Math.Cos take radians.
			double E = 1+T*(-0.002516-0.000007400*T);
			double M = 2.5534+29.10535669*k+T*T*(-0.0000218-0.00000011*T);
			M *= Rad;
			double M1 = 201.5643+385.81693528*k+T*T*(0.0107438+T*(+0.00001239-0.000000058*T));
			M1 *= Rad;
			double F = 160.7108+390.67050274*k+T*T*(-0.0016341*T*(-0.00000227+0.000000011*T));
			F *= Rad;
			double OM = 124.7746-1.5637558*k+T*T*(0.0020691+0.0000021500*T);
			OM *= Rad;
			// These fourteen angles feed the small additional corrections that apply to every
			// phase kind after the switch.
			double[] A = new double[] {
				299.77+0.107408*k-0.009173*T*T,
				251.88+0.016321*k,
				251.83+26.651886*k,
				349.42+36.412478*k,
				84.66+18.206239*k,
				141.74+53.303771*k,
				207.14+2.453732*k,
				154.84+7.30686*k,
				34.52+27.261239*k,
				207.19+0.121824*k,
				291.34+1.844379*k,
				161.72+24.198154*k,
				239.56+25.513099*k,
				331.55+3.592518*k
			};
			for (int i = 0; i < 14; ++i) {
				A[i] *= Rad;
			}
			// New and full moons use separate but similar sine series. The two quarter phases
			// share one series and then add W.
			switch (ph) {
				case 0:
					JD = JD - 0.40720 * Math.Sin(M1) + 0.17241 * E * Math.Sin(M)
						+ 0.01608 * Math.Sin(2 * M1) + 0.01039 * Math.Sin(2 * F)
						+ 0.00739 * E * Math.Sin(M1 - M) - 0.00514 * E * Math.Sin(M1 + M)
						+ 0.00208 * E * E * Math.Sin(2 * M) - 0.00111 * Math.Sin(M1 - 2 * F)
						- 0.00057 * Math.Sin(M1 + 2 * F) + 0.00056 * E * Math.Sin(2 * M1 + M)
						- 0.00042 * Math.Sin(3 * M1) + 0.00042 * E * Math.Sin(M + 2 * F)
						+ 0.00038 * E * Math.Sin(M - 2 * F) - 0.00024 * E * Math.Sin(2 * M1 - M)
						- 0.00017 * Math.Sin(OM) - 0.00007 * Math.Sin(M1 + 2 * M)
						+ 0.00004 * Math.Sin(2 * M1 - 2 * F) + 0.00004 * Math.Sin(3 * M)
						+ 0.00003 * Math.Sin(M1 + M - 2 * F) + 0.00003 * Math.Sin(2 * M1 + 2 * F)
						- 0.00003 * Math.Sin(M1 + M + 2 * F) + 0.00003 * Math.Sin(M1 - M + 2 * F)
						- 0.00002 * Math.Sin(M1 - M - 2 * F) - 0.00002 * Math.Sin(3 * M1 + M)
						+ 0.00002 * Math.Sin(4 * M1);
					break;
				case 1:
				case 3:
					JD = JD - 0.62801 * Math.Sin(M1) + 0.17172 * E * Math.Sin(M)
						- 0.01183 * E * Math.Sin(M1 + M) + 0.00862 * Math.Sin(2 * M1)
						+ 0.00804 * Math.Sin(2 * F) + 0.00454 * E * Math.Sin(M1 - M)
						+ 0.00204 * E * E * Math.Sin(2 * M) - 0.00180 * Math.Sin(M1 - 2 * F)
						- 0.00070 * Math.Sin(M1 + 2 * F) - 0.00040 * Math.Sin(3 * M1)
						- 0.00034 * E * Math.Sin(2 * M1 - M) + 0.00032 * E * Math.Sin(M + 2 * F)
						+ 0.00032 * E * Math.Sin(M - 2 * F) - 0.00028 * E * E * Math.Sin(M1 + 2 * M)
						+ 0.00027 * E * Math.Sin(2 * M1 + M) - 0.00017 * Math.Sin(OM)
						- 0.00005 * Math.Sin(M1 - M - 2 * F) + 0.00004 * Math.Sin(2 * M1 + 2 * F)
						- 0.00004 * Math.Sin(M1 + M + 2 * F) + 0.00004 * Math.Sin(M1 - 2 * M)
						+ 0.00003 * Math.Sin(M1 + M - 2 * F) + 0.00003 * Math.Sin(3 * M)
						+ 0.00002 * Math.Sin(2 * M1 - 2 * F) + 0.00002 * Math.Sin(M1 - M + 2 * F)
						- 0.00002 * Math.Sin(3 * M1 + M);
					{
						// W is added for a first quarter and subtracted for a last quarter, as the
						// sign flip for ph == 3 shows.
						double W = 0.00306 - 0.00038 * E * Math.Cos(M) + 0.00026 * Math.Cos(M1)
						- 0.00002 * Math.Cos(M1 - M) + 0.00002 * Math.Cos(M1 + M) + 0.00002 * Math.Cos(2 * F);
						if (ph == 3) {
							W = -W;
						}
						JD += W;
					}
					break;
				case 2:
					JD = JD - 0.40614 * Math.Sin(M1) + 0.17302 * E * Math.Sin(M)
						+ 0.01614 * Math.Sin(2 * M1) + 0.01043 * Math.Sin(2 * F)
						+ 0.00734 * E * Math.Sin(M1 - M) - 0.00515 * E * Math.Sin(M1 + M)
						+ 0.00209 * E * E * Math.Sin(2 * M) - 0.00111 * Math.Sin(M1 - 2 * F)
						- 0.00057 * Math.Sin(M1 + 2 * F) + 0.00056 * E * Math.Sin(2 * M1 + M)
						- 0.00042 * Math.Sin(3 * M1) + 0.00042 * E * Math.Sin(M + 2 * F)
						+ 0.00038 * E * Math.Sin(M - 2 * F) - 0.00024 * E * Math.Sin(2 * M1 - M)
						- 0.00017 * Math.Sin(OM) - 0.00007 * Math.Sin(M1 + 2 * M)
						+ 0.00004 * Math.Sin(2 * M1 - 2 * F) + 0.00004 * Math.Sin(3 * M)
						+ 0.00003 * Math.Sin(M1 + M - 2 * F) + 0.00003 * Math.Sin(2 * M1 + 2 * F)
						- 0.00003 * Math.Sin(M1 + M + 2 * F) + 0.00003 * Math.Sin(M1 - M + 2 * F)
						- 0.00002 * Math.Sin(M1 - M - 2 * F) - 0.00002 * Math.Sin(3 * M1 + M)
						+ 0.00002 * Math.Sin(4 * M1);
					break;
			}
			// These terms have amplitudes of a few ten-thousandths of a day, which is at most
			// about 28 seconds each.
			JD = JD + 0.000325 * Math.Sin(A[0]) + 0.000165 * Math.Sin(A[1])
				+ 0.000164 * Math.Sin(A[2]) + 0.000126 * Math.Sin(A[3])
				+ 0.000110 * Math.Sin(A[4]) + 0.000062 * Math.Sin(A[5])
				+ 0.000060 * Math.Sin(A[6]) + 0.000056 * Math.Sin(A[7])
				+ 0.000047 * Math.Sin(A[8]) + 0.000042 * Math.Sin(A[9])
				+ 0.000040 * Math.Sin(A[10]) + 0.000037 * Math.Sin(A[11])
				+ 0.000035 * Math.Sin(A[12]) + 0.000023 * Math.Sin(A[13]);
			// The result has Kind Utc because the day count is measured from a UTC midnight.
			return new DateTime(2000,1,1,0,0,0,DateTimeKind.Utc).AddDays(JD);
		}

		/// <summary>
		/// The count origin: phase 0 is this new moon, at 2000-01-06 14:20:36.960 UTC.
		/// </summary>
		public static readonly DateTime FirstNewMoonIn2000 = new DateTime(2000, 1, 6, 14,20,36,960, DateTimeKind.Utc);
		/// <summary>
		/// The mean synodic month in 100-nanosecond ticks, about 29.530589 days.
		/// </summary>
		public static readonly TimeSpan AverageSynodicMonth = new TimeSpan(25514428768992L);
		/// <summary>
		/// Multiplying by this converts degrees to radians.
		/// </summary>
		private const double Rad = Math.PI / 180;
	}
}
