/*
 * Declares, inside the partial typed data set MB29 (derived from XAFDataSet), the nested
 * PermissionsDataTable (a DBIDataTable) and within it FAccessor, which holds one readonly
 * DBIDataColumn reference per named column so code can reach a column through a field. FAccessor
 * is internal, so only code in the same assembly can use it. Its fields are public, so any holder
 * of an instance can read every column reference. Because they are readonly, the references are
 * fixed once an FAccessor is built. The partial keyword on MB29 and PermissionsDataTable lets
 * other declarations add members to both.
 */
namespace Dalsavik.TelvaLix.MB29Conversion {
	using System;
	using System.Data;

	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBILibrary;

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class MB29 : Libraries.DBAccess.XAFDataSet {
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PermissionsDataTable : DBIDataTable {
			/// <summary>
			/// Simplify access to fields for which this is the unique table
			/// </summary>
			internal class FAccessor {
				/// <summary>
				/// Each field is readonly, so it can only be assigned in a field initializer or an
				/// FAccessor constructor. Any new column reference added here must be set there,
				/// and it stays unchanged for the life of the instance. The first six fields are
				/// unnumbered names and come before all numbered groups.
				/// </summary>
				public readonly DBIDataColumn RECNO;
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn KEY;
				public readonly DBIDataColumn NAME;
				public readonly DBIDataColumn PASSWORD;
				public readonly DBIDataColumn STATUS;
				/// <summary>
				/// The L fields are declared in runs that share a leading digit after L, with the
				/// suffix counting up from 1 in each run, for example L11 to L19 and then L21 to
				/// L29.
				/// </summary>
				public readonly DBIDataColumn L11;
				public readonly DBIDataColumn L12;
				public readonly DBIDataColumn L13;
				public readonly DBIDataColumn L14;
				public readonly DBIDataColumn L15;
				public readonly DBIDataColumn L16;
				public readonly DBIDataColumn L17;
				public readonly DBIDataColumn L18;
				public readonly DBIDataColumn L19;
				public readonly DBIDataColumn L21;
				public readonly DBIDataColumn L22;
				public readonly DBIDataColumn L23;
				public readonly DBIDataColumn L24;
				public readonly DBIDataColumn L25;
				public readonly DBIDataColumn L26;
				public readonly DBIDataColumn L27;
				public readonly DBIDataColumn L28;
				public readonly DBIDataColumn L29;
				public readonly DBIDataColumn L31;
				public readonly DBIDataColumn L32;
				public readonly DBIDataColumn L33;
				public readonly DBIDataColumn L34;
				public readonly DBIDataColumn L35;
				public readonly DBIDataColumn L36;
				public readonly DBIDataColumn L37;
				public readonly DBIDataColumn L38;
				public readonly DBIDataColumn L39;
				public readonly DBIDataColumn L41;
				public readonly DBIDataColumn L42;
				public readonly DBIDataColumn L43;
				public readonly DBIDataColumn L44;
				public readonly DBIDataColumn L45;
				public readonly DBIDataColumn L46;
				public readonly DBIDataColumn L47;
				public readonly DBIDataColumn L48;
				public readonly DBIDataColumn L49;
				/// <summary>
				/// L410 is the only two-digit suffix in its run. Names are not zero-padded, so an
				/// ordinal sort by name puts L410 between L41 and L42 rather than after L49.
				/// </summary>
				public readonly DBIDataColumn L410;
				public readonly DBIDataColumn L51;
				public readonly DBIDataColumn L52;
				public readonly DBIDataColumn L53;
				public readonly DBIDataColumn L54;
				public readonly DBIDataColumn L55;
				public readonly DBIDataColumn L56;
				public readonly DBIDataColumn L57;
				public readonly DBIDataColumn L58;
				public readonly DBIDataColumn L59;
				/// <summary>
				/// The run with leading digit 5 goes on past 9, from L510 to L530. By name, L510
				/// through L519 would sort before L52.
				/// </summary>
				public readonly DBIDataColumn L510;
				public readonly DBIDataColumn L511;
				public readonly DBIDataColumn L512;
				public readonly DBIDataColumn L513;
				public readonly DBIDataColumn L514;
				public readonly DBIDataColumn L515;
				public readonly DBIDataColumn L516;
				public readonly DBIDataColumn L517;
				public readonly DBIDataColumn L518;
				public readonly DBIDataColumn L519;
				public readonly DBIDataColumn L520;
				public readonly DBIDataColumn L521;
				public readonly DBIDataColumn L522;
				public readonly DBIDataColumn L523;
				public readonly DBIDataColumn L524;
				public readonly DBIDataColumn L525;
				public readonly DBIDataColumn L526;
				public readonly DBIDataColumn L527;
				public readonly DBIDataColumn L528;
				public readonly DBIDataColumn L529;
				public readonly DBIDataColumn L530;
				/// <summary>
				/// The run with leading digit 6 ends at L626. The same unpadded numbering applies,
				/// so declaration order and name order differ from L610 onward.
				/// </summary>
				public readonly DBIDataColumn L61;
				public readonly DBIDataColumn L62;
				public readonly DBIDataColumn L63;
				public readonly DBIDataColumn L64;
				public readonly DBIDataColumn L65;
				public readonly DBIDataColumn L66;
				public readonly DBIDataColumn L67;
				public readonly DBIDataColumn L68;
				public readonly DBIDataColumn L69;
				public readonly DBIDataColumn L610;
				public readonly DBIDataColumn L611;
				public readonly DBIDataColumn L612;
				public readonly DBIDataColumn L613;
				public readonly DBIDataColumn L614;
				public readonly DBIDataColumn L615;
				public readonly DBIDataColumn L616;
				public readonly DBIDataColumn L617;
				public readonly DBIDataColumn L618;
				public readonly DBIDataColumn L619;
				public readonly DBIDataColumn L620;
				public readonly DBIDataColumn L621;
				public readonly DBIDataColumn L622;
				public readonly DBIDataColumn L623;
				public readonly DBIDataColumn L624;
				public readonly DBIDataColumn L625;
				public readonly DBIDataColumn L626;
				/// <summary>
				/// ADMIN1 to ADMIN25 are numbered without padding. Sorted by name, ADMIN10 to
				/// ADMIN19 come before ADMIN2, so code that depends on order should use this
				/// declaration order rather than a name sort.
				/// </summary>
				public readonly DBIDataColumn ADMIN1;
				public readonly DBIDataColumn ADMIN2;
				public readonly DBIDataColumn ADMIN3;
				public readonly DBIDataColumn ADMIN4;
				public readonly DBIDataColumn ADMIN5;
				public readonly DBIDataColumn ADMIN6;
				public readonly DBIDataColumn ADMIN7;
				public readonly DBIDataColumn ADMIN8;
				public readonly DBIDataColumn ADMIN9;
				public readonly DBIDataColumn ADMIN10;
				public readonly DBIDataColumn ADMIN11;
				public readonly DBIDataColumn ADMIN12;
				public readonly DBIDataColumn ADMIN13;
				public readonly DBIDataColumn ADMIN14;
				public readonly DBIDataColumn ADMIN15;
				public readonly DBIDataColumn ADMIN16;
				public readonly DBIDataColumn ADMIN17;
				public readonly DBIDataColumn ADMIN18;
				public readonly DBIDataColumn ADMIN19;
				public readonly DBIDataColumn ADMIN20;
				public readonly DBIDataColumn ADMIN21;
				public readonly DBIDataColumn ADMIN22;
				public readonly DBIDataColumn ADMIN23;
				public readonly DBIDataColumn ADMIN24;
				public readonly DBIDataColumn ADMIN25;
				/// <summary>
				/// L121 to L140 form one unbroken run of twenty names. Unlike the L runs above, its
				/// suffix does not restart at 1 partway through.
				/// </summary>
				public readonly DBIDataColumn L121;
				public readonly DBIDataColumn L122;
				public readonly DBIDataColumn L123;
				public readonly DBIDataColumn L124;
				public readonly DBIDataColumn L125;
				public readonly DBIDataColumn L126;
				public readonly DBIDataColumn L127;
				public readonly DBIDataColumn L128;
				public readonly DBIDataColumn L129;
				public readonly DBIDataColumn L130;
				public readonly DBIDataColumn L131;
				public readonly DBIDataColumn L132;
				public readonly DBIDataColumn L133;
				public readonly DBIDataColumn L134;
				public readonly DBIDataColumn L135;
				public readonly DBIDataColumn L136;
				public readonly DBIDataColumn L137;
				public readonly DBIDataColumn L138;
				public readonly DBIDataColumn L139;
				/// <summary>
				/// This is the last field. Fields appear in the order they are declared here, so a
				/// reader matching them against the table's columns should follow this sequence.
				/// </summary>
				public readonly DBIDataColumn L140;
			}
		}
	}
}
