using System;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// Arithmetic on the quantities (counts, decimals, or TimeSpans counted in hours) and the costs of the costing controls.
	/// A null operand gives a null result.
	/// </summary>
	public static class Compute {
		static decimal D<T>(T v) where T : struct {
			return v is TimeSpan ts ? (decimal)ts.Ticks / TimeSpan.TicksPerHour : Convert.ToDecimal(v);
		}
		static T F<T>(decimal d) where T : struct {
			return typeof(T) == typeof(TimeSpan) ? (T)(object)new TimeSpan((long)Math.Round(d * TimeSpan.TicksPerHour)) : (T)Convert.ChangeType(d, typeof(T));
		}
		public static T Zero<T>() where T : struct {
			return default(T);
		}
		public static bool Equal<T>(T a, T b) where T : struct {
			return a.Equals(b);
		}
		public static bool IsZero<T>(this T? v) where T : struct {
			return v.HasValue && v.Value.Equals(default(T));
		}
		/// <summary>The cost per unit of quantity (per hour for a TimeSpan).</summary>
		public static decimal? Divide<T>(decimal? cost, T? quantity) where T : struct {
			return cost.HasValue && quantity.HasValue ? cost / D(quantity.Value) : null;
		}
		/// <summary>The quantity a cost buys at a unit cost.</summary>
		public static T? Divide<T>(decimal? cost, decimal? unitCost) where T : struct {
			return cost.HasValue && unitCost.HasValue ? F<T>(cost.Value / unitCost.Value) : (T?)null;
		}
		public static decimal? Multiply<T>(decimal? unitCost, T? quantity) where T : struct {
			return unitCost.HasValue && quantity.HasValue ? unitCost * D(quantity.Value) : null;
		}
		public static T? Add<T>(T? a, T? b) where T : struct {
			return a.HasValue && b.HasValue ? F<T>(D(a.Value) + D(b.Value)) : (T?)null;
		}
		public static T? Subtract<T>(T? a, T? b) where T : struct {
			return a.HasValue && b.HasValue ? F<T>(D(a.Value) - D(b.Value)) : (T?)null;
		}
		/// <summary>What remains of the quantity once the used part is taken away.</summary>
		public static T? Remaining<T>(T? quantity, T? used) where T : struct {
			return Subtract(quantity, used);
		}
		/// <summary>The cost of the quantity when the basis quantity costs the basis cost; none for a zero basis quantity; 0 for a zero quantity, whatever its basis.</summary>
		public static decimal? TotalFromQuantityAndBasisCost<T>(T? quantity, T? basisQuantity, decimal? basisCost) where T : struct {
			if (quantity.IsZero())
				return 0;
			if (!quantity.HasValue || !basisQuantity.HasValue || !basisCost.HasValue || basisQuantity.IsZero())
				return null;
			return basisCost * D(quantity.Value) / D(basisQuantity.Value);
		}
	}
}
