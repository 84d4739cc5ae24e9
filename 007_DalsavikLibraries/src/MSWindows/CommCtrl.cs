using System;
using System.Runtime.InteropServices;
using Dalsavik.Libraries.MSWindows;
using System.Security.Permissions;

namespace Dalsavik.Libraries.MSWindows {
	/// <summary>
	/// copied from CommCtrl.h
	/// </summary>
	public static class CommCtrl {
		public const System.String WC_HEADER = "SysHeader32";
		public const UInt32 HHT_NOWHERE = unchecked((UInt32)0x0001);
		public const UInt32 HHT_ONHEADER = unchecked((UInt32)0x0002);
		public const UInt32 HHT_ONDIVIDER = unchecked((UInt32)0x0004);
		public const UInt32 HHT_ONDIVOPEN = unchecked((UInt32)0x0008);
		public const UInt32 HHT_ONFILTER = unchecked((UInt32)0x0010);
		public const UInt32 HHT_ONFILTERBUTTON = unchecked((UInt32)0x0020);
		public const UInt32 HHT_ABOVE = unchecked((UInt32)0x0100);
		public const UInt32 HHT_BELOW = unchecked((UInt32)0x0200);
		public const UInt32 HHT_TORIGHT = unchecked((UInt32)0x0400);
		public const UInt32 HHT_TOLEFT = unchecked((UInt32)0x0800);
		public const Int32 HDM_FIRST = unchecked((Int32)0x1200);           // Header messages
		public const Int32 HDM_INSERTITEMA = unchecked((Int32)(HDM_FIRST + 1));
		public const Int32 HDM_DELETEITEM = unchecked((Int32)(HDM_FIRST + 2));
		public const Int32 HDM_INSERTITEMW = unchecked((Int32)(HDM_FIRST + 10));
		public const Int32 HDM_SETITEMA = unchecked((Int32)(HDM_FIRST + 4));
		public const Int32 HDM_SETITEMW = unchecked((Int32)(HDM_FIRST + 12));
		public const Int32 HDM_GETITEMA = unchecked((Int32)(HDM_FIRST + 3));
		public const Int32 HDM_GETITEMW = unchecked((Int32)(HDM_FIRST + 11));
		public const Int32 HDM_GETITEMRECT = unchecked((Int32)(HDM_FIRST + 7));
		public const Int32 HDM_HITTEST = unchecked((Int32)(HDM_FIRST + 6));
		public const Int32 HDM_LAYOUT = unchecked((Int32)(HDM_FIRST + 5));
		/// <summary>
		/// Notification codes count downwards from zero. Unsigned wrap gives HDN_FIRST =
		/// 0xFFFFFED4, and HDN_TRACKW 28 below that is 0xFFFFFEB8.
		/// </summary>
		public const UInt32 HDN_FIRST = unchecked((UInt32)(0u - 300u));
		public const UInt32 HDN_BEGINTRACKW = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 26u));
		public const UInt32 HDN_BEGINTRACKA = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 6u));
		public const UInt32 HDN_TRACKW = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 28u));
		public const UInt32 HDN_TRACKA = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 8u));
		public const UInt32 HDN_ENDTRACKW = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 27u));
		public const UInt32 HDN_ENDTRACKA = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 7u));
		public const UInt32 HDN_ITEMCHANGINGW = unchecked((UInt32)(unchecked((UInt32)HDN_FIRST) - 20u));
		/// <summary>
		/// The ANSI and wide notification codes differ by 20, so the wide code is always 20 below
		/// its ANSI partner.
		/// </summary>
		public const UInt32 HDN_ITEMCHANGINGA = unchecked((UInt32)HDN_FIRST) - 0u;
		public const UInt32 HDN_ITEMCLICKW = unchecked((UInt32)HDN_FIRST) - 22u;
		public const UInt32 HDN_ITEMCLICKA = unchecked((UInt32)HDN_FIRST) - 2u;
		public const Int32 HDS_HORZ = unchecked((Int32)0x0000);
		public const Int32 HDS_BUTTONS = unchecked((Int32)0x0002);
		public const Int32 HDS_HOTTRACK = unchecked((Int32)0x0004);
		public const Int32 HDS_HIDDEN = unchecked((Int32)0x0008);
		public const Int32 HDS_DRAGDROP = unchecked((Int32)0x0040);
		public const Int32 HDS_FULLDRAG = unchecked((Int32)0x0080);
		public const Int32 HDS_FILTERBAR = unchecked((Int32)0x0100);
		public const Int32 HDS_FLAT = unchecked((Int32)0x0200);
		/// <summary>
		/// The header styles, messages, notifications and hit-test flags above grouped by prefix, for callers that name them as HDS.BUTTONS etc.
		/// </summary>
		public enum HDS { BUTTONS = HDS_BUTTONS }
		public enum HDM { DELETEITEM = HDM_DELETEITEM, SETITEMA = HDM_SETITEMA, LAYOUT = HDM_LAYOUT, HITTEST = HDM_HITTEST, INSERTITEMW = HDM_INSERTITEMW, SETITEMW = HDM_SETITEMW }
		public enum MSGF { HDM_SETITEMW = CommCtrl.HDM_SETITEMW }
		public enum HDN : uint { ITEMCLICKA = HDN_ITEMCLICKA, ITEMCLICKW = HDN_ITEMCLICKW }
		public enum HDHITTEST : uint { ONDIVIDER = HHT_ONDIVIDER }
		/// <summary>
		/// 0x1000 is the list-view message base, so this asks a list view for its header control
		/// handle.
		/// </summary>
		public const Int32 LVM_GETHEADER = unchecked((Int32)(0x1000 + 31));
		public const UInt32 LVS_OWNERDRAWFIXED = unchecked((UInt32)0x0400);
		public const Int32 TCM_FIRST = unchecked((Int32)0x1300);           // Tab control messages
		public const Int32 TCM_HITTEST = unchecked((Int32)(TCM_FIRST + 13));
		/// <summary>
		/// 550 below zero wraps to 0xFFFFFDDA; the selection-changing code is 2 below that.
		/// </summary>
		public const UInt32 TCN_FIRST = unchecked((0u - 550u));
		public const UInt32 TCN_SELCHANGING = unchecked(TCN_FIRST - 2);    //; uses NMHDR
		public const Int32 LPSTR_CALLBACK = unchecked((Int32)(-1));
		/// <summary>
		/// Wraps to 0xFFFFFDF8; the wide get-display-info code is 10 below it and the ANSI one
		/// equals it.
		/// </summary>
		public const UInt32 TTN_FIRST = unchecked((UInt32)(0 - 520));        //; tooltips
		public const UInt32 TTN_GETDISPINFOA = unchecked((TTN_FIRST - 0));   //; uses NMTTDISPINFO

		public const UInt32 TTN_GETDISPINFOW = unchecked((TTN_FIRST - 10));   //; uses NMTTDISPINFO
		public const UInt32 TTN_SHOW = unchecked((TTN_FIRST - 1));           //; uses NMHDR
		public const UInt32 TTN_POP = unchecked((TTN_FIRST - 2));            //; uses NMHDR
		public const Int32 TTDT_AUTOMATIC = unchecked((Int32)0);
		public const Int32 TTDT_RESHOW = unchecked((Int32)1);
		public const Int32 TTDT_AUTOPOP = unchecked((Int32)2);
		public const Int32 TTDT_INITIAL = unchecked((Int32)3);
		public const Int32 TTS_ALWAYSTIP = unchecked((Int32)0x01);
		public const Int32 TTS_NOPREFIX = unchecked((Int32)0x02);
		public const Int32 TTS_NOANIMATE = unchecked((Int32)0x10);
		public const Int32 TTS_NOFADE = unchecked((Int32)0x20);
		public const Int32 TTS_BALLOON = unchecked((Int32)0x40);
		public const UInt32 TTI_NONE = 0;
		public const UInt32 TTI_INFO = 1;
		public const UInt32 TTI_WARNING = 2;
		public const UInt32 TTI_ERROR = 3;
		/// <summary>
		/// Tooltip messages are offsets from 0x0400, the first user-defined message value.
		/// </summary>
		public const UInt32 TTM_ACTIVATE = unchecked((UInt32)(0x0400 + 1));
		public const UInt32 TTM_SETDELAYTIME = unchecked((UInt32)(0x0400 + 3));
		public const UInt32 TTM_ADDTOOLA = unchecked((UInt32)(0x0400 + 4));
		public const UInt32 TTM_ADDTOOLW = unchecked((UInt32)(0x0400 + 50));
		public const UInt32 TTM_DELTOOLA = unchecked((UInt32)(0x0400 + 5));
		public const UInt32 TTM_DELTOOLW = unchecked((UInt32)(0x0400 + 51));
		public const UInt32 TTM_NEWTOOLRECTA = unchecked((UInt32)(0x0400 + 6));
		public const UInt32 TTM_NEWTOOLRECTW = unchecked((UInt32)(0x0400 + 52));
		public const UInt32 TTM_RELAYEVENT = unchecked((UInt32)(0x0400 + 7));
		public const UInt32 TTM_GETTOOLINFOA = unchecked((UInt32)(0x0400 + 8));
		public const UInt32 TTM_GETTOOLINFOW = unchecked((UInt32)(0x0400 + 53));
		public const UInt32 TTM_SETTOOLINFOA = unchecked((UInt32)(0x0400 + 9));
		public const UInt32 TTM_SETTOOLINFOW = unchecked((UInt32)(0x0400 + 54));
		public const UInt32 TTM_HITTESTA = unchecked((UInt32)(0x0400 + 10));
		public const UInt32 TTM_HITTESTW = unchecked((UInt32)(0x0400 + 55));
		public const UInt32 TTM_GETTEXTA = unchecked((UInt32)(0x0400 + 11));
		public const UInt32 TTM_GETTEXTW = unchecked((UInt32)(0x0400 + 56));
		public const UInt32 TTM_UPDATETIPTEXTA = unchecked((UInt32)(0x0400 + 12));
		public const UInt32 TTM_UPDATETIPTEXTW = unchecked((UInt32)(0x0400 + 57));
		public const UInt32 TTM_GETTOOLCOUNT = unchecked((UInt32)(0x0400 + 13));
		public const UInt32 TTM_ENUMTOOLSA = unchecked((UInt32)(0x0400 + 14));
		public const UInt32 TTM_ENUMTOOLSW = unchecked((UInt32)(0x0400 + 58));
		public const UInt32 TTM_GETCURRENTTOOLA = unchecked((UInt32)(0x0400 + 15));
		public const UInt32 TTM_GETCURRENTTOOLW = unchecked((UInt32)(0x0400 + 59));
		public const UInt32 TTM_WINDOWFROMPOINT = unchecked((UInt32)(0x0400 + 16));
		public const UInt32 TTM_TRACKACTIVATE = unchecked((UInt32)(0x0400 + 17));
		public const UInt32 TTM_TRACKPOSITION = unchecked((UInt32)(0x0400 + 18));
		public const UInt32 TTM_SETTIPBKCOLOR = unchecked((UInt32)(0x0400 + 19));
		public const UInt32 TTM_SETTIPTEXTCOLOR = unchecked((UInt32)(0x0400 + 20));
		public const UInt32 TTM_GETDELAYTIME = unchecked((UInt32)(0x0400 + 21));
		public const UInt32 TTM_GETTIPBKCOLOR = unchecked((UInt32)(0x0400 + 22));
		public const UInt32 TTM_GETTIPTEXTCOLOR = unchecked((UInt32)(0x0400 + 23));
		public const UInt32 TTM_SETMAXTIPWIDTH = unchecked((UInt32)(0x0400 + 24));
		public const UInt32 TTM_GETMAXTIPWIDTH = unchecked((UInt32)(0x0400 + 25));
		public const UInt32 TTM_SETMARGIN = unchecked((UInt32)(0x0400 + 26));
		public const UInt32 TTM_GETMARGIN = unchecked((UInt32)(0x0400 + 27));
		public const UInt32 TTM_POP = unchecked((UInt32)(0x0400 + 28));
		public const UInt32 TTM_UPDATE = unchecked((UInt32)(0x0400 + 29));
		public const UInt32 TTM_GETBUBBLESIZE = unchecked((UInt32)(0x0400 + 30));
		public const UInt32 TTM_ADJUSTRECT = unchecked((UInt32)(0x0400 + 31));
		public const UInt32 TTM_SETTITLEA = unchecked((UInt32)(0x0400 + 32));   //wat=bitmapId, lp=title
		public const UInt32 TTM_SETTITLEW = unchecked((UInt32)(0x0400 + 33));   //wat=bitmapId, lp=title
		public const UInt32 TTM_POPUP = unchecked((UInt32)(0x0400 + 34));
		public const UInt32 TTM_GETTITLE = unchecked((UInt32)(0x0400 + 35));   // wParam=0, lParam=*TTGETTITLE

		//aliases for the UNICODE variations
		public const UInt32 TTM_ADDTOOL = unchecked((UInt32)(0x0400 + 50));
		public const UInt32 TTM_DELTOOL = unchecked((UInt32)(0x0400 + 51));
		public const UInt32 TTM_NEWTOOLRECT = unchecked((UInt32)(0x0400 + 52));
		public const UInt32 TTM_GETTOOLINFO = unchecked((UInt32)(0x0400 + 53));
		public const UInt32 TTM_SETTOOLINFO = unchecked((UInt32)(0x0400 + 54));
		public const UInt32 TTM_HITTEST = unchecked((UInt32)(0x0400 + 55));
		public const UInt32 TTM_GETTEXT = unchecked((UInt32)(0x0400 + 56));
		public const UInt32 TTM_UPDATETIPTEXT = unchecked((UInt32)(0x0400 + 57));
		public const UInt32 TTM_ENUMTOOLS = unchecked((UInt32)(0x0400 + 58));
		public const UInt32 TTM_GETCURRENTTOOL = unchecked((UInt32)(0x0400 + 59));
		public const UInt32 TTM_SETTITLE = unchecked((UInt32)(0x0400 + 33));

		public const UInt32 TTF_IDISHWND = 0x0001;
		public const UInt32 TTF_CENTERTIP = 0x0002;
		public const UInt32 TTF_RTLREADING = 0x0004;
		public const UInt32 TTF_SUBCLASS = 0x0010;
		public const UInt32 TTF_TRACK = 0x0020;
		public const UInt32 TTF_ABSOLUTE = 0x0080;
		public const UInt32 TTF_TRANSPARENT = 0x0100;
		public const UInt32 TTF_DI_SETITEM = 0x8000;     //; valid only on the TTN_NEEDTEXT callu
		public const Int32 SB_GETBORDERS = unchecked((Int32)(0x0400 + 7));

		public const UInt32 BCM_FIRST = unchecked((UInt32)0x1600);      //Button control messages
		/// <summary>
		/// BCM_FIRST plus 0x000C gives 0x160C.
		/// </summary>
		public const Int32 BCM_SETSHIELD = unchecked((Int32)(BCM_FIRST + 0x000C));
		public struct DLLVERSIONINFO {
			public UInt32 cbSize;
			public UInt32 dwMajorVersion;
			public UInt32 dwMinorVersion;
			public UInt32 dwBuildNumber;
			public UInt32 dwPlatformID;
		}
		/// <summary>
		/// The field order and types are the native layout and must not be reordered; pszText is
		/// marshalled as a UTF-16 pointer, so use it with the W messages.
		/// </summary>
		public struct HDITEM {
			public UInt32 mask;
			public Int32 cxy;
			[MarshalAs(UnmanagedType.LPWStr)]
			public String pszText;
			public IntPtr hbm;
			public Int32 cchTextMax;
			public Int32 fmt;
			public IntPtr lParam;
			/// <summary>
			/// Valid only when the mask includes HDI_IMAGE.
			/// </summary>
			public Int32 iImage;                       // index of the Icon in the image list
			/// <summary>
			/// Valid only when the mask includes HDI_ORDER.
			/// </summary>
			public Int32 iOrder;                       // where to put this Icon in the header
			public UInt32 type;
			public IntPtr pvFilter;

			/// <summary>
			///	Flags to indicate which parameters are valid.
			/// Note that in newer platforms, expressly the HDI_DI_SETITEM is supported to not treat this structure
			/// as read only. However since the value 64 is not documented in MSDN's documentation of this flag as a legal
			/// value, it is presumed to be possible to compile software so that it works under Windows 2000 as well as
			/// newer versions - new developments should check MSDN immediately before adding the value HDI_DI_SETITEM to this structure.
			/// </summary>
			[Flags]
			public enum Mask : int {
				/// <summary>
				/// hbm is valid (except for LVM_SETIMAGELIST)
				/// </summary>
				HDI_BITMAP = 0x0010,
				/// <summary>
				/// fmt is valid
				/// </summary>
				HDI_FORMAT = 0x0004,
				/// <summary>
				/// pvFilter is valid
				/// </summary>
				HDI_FILTER = 0x0100,
				/// <summary>
				/// cxy is valid
				/// </summary>
				HDI_HEIGHT = 0x0001,
				/// <summary>
				/// iImage is valid
				/// </summary>
				HDI_IMAGE = 0x0020,
				/// <summary>
				/// lParam is valid
				/// </summary>
				HDI_LPARAM = 0x0008,
				/// <summary>
				/// iOrder is valid
				/// </summary>
				HDI_ORDER = 0x0080,
				/// <summary>
				/// pszText and cchTextMax are valid
				/// </summary>
				HDI_TEXT = 0x0002,
				/// <summary>
				/// cxy is valid
				/// </summary>
				HDI_WIDTH = 0x0001,
				/// <summary>
				/// Set this flag to cause the item to be drawn immediately. Not supported by all platforms.
				/// </summary>
				HDI_DI_SETITEM = 0x0040,
			}
			/// <summary>
			/// HDF_* 
			/// </summary>
			[Flags]
			public enum Format : int {
				/// <summary>
				/// text left aligned
				/// </summary>
				HDF_LEFT = 0x0000,
				/// <summary>
				/// text right aligned
				/// </summary>
				HDF_RIGHT = 0x0001,
				/// <summary>
				/// text center aligned
				/// </summary>
				HDF_CENTER = 0x0002,
				/// <summary>
				/// Bitfield that extracts the alignment. The others are just indicators of this value only
				/// </summary>
				HDF_JUSTIFYMASK = 0x0003,
				/// <summary>
				/// Right to left format
				/// </summary>
				HDF_RTLREADING = 0x0004,
				/// <summary>
				/// should be OR'd with other flags
				/// </summary>
				HDF_OWNERDRAW = 0x8000,
				/// <summary>
				/// pszText is valid and should be displayed
				/// </summary>
				HDF_STRING = 0x4000,
				/// <summary>
				/// hbm is a valid bitmap and should be displayed
				/// </summary>
				HDF_BITMAP = 0x2000,
				/// <summary>
				/// When the value of hbm contains an HBITMAP then this bit indicates if it is
				/// on the right side of the column. FALSE indicates the bitmap is on the left side.
				/// This bit is ignored if the  bitmap is to be centered.
				/// </summary>
				HDF_BITMAP_ON_RIGHT = 0x1000,
				/// <summary>
				/// iImage is valid and a zero based index into the image list.
				/// </summary>
				HDF_IMAGE = 0x0800,
				/// <summary>
				/// Draw a sort up triangle. Not available before comctl32 6.0
				/// </summary>
				HDF_SORTUP = 0x0400,
				/// <summary>
				/// Draw a sort down triangle. Not available before comctl32 6.0
				/// </summary>
				HDF_SORTDOWN = 0x0200,
			}
		}

		public struct HDLAYOUT {
			public IntPtr prc;
			public IntPtr pwpos;
		}
		public struct HDHITTESTINFO {
			public WinUser.POINT pt;
			public UInt32 flags;
			public Int32 iItem;
		}

		/// <summary>
		/// Pack = 1 is harmless here because both fields are four-byte integers, so the size is 8
		/// with or without it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class INITCOMMONCONTROLSEX {
			public Int32 dwSize;             // size of this structure
			public Int32 dwICC;              // flags indicating which classes to be initialized
			public INITCOMMONCONTROLSEX() {
				// The size is filled in at construction so callers cannot pass an uninitialised
				// dwSize.
				dwSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(INITCOMMONCONTROLSEX));
			}
		}

		/// <summary>
		/// copied from commctrl.h
		/// </summary>
		public struct NMHEADER {
			public WinUser.NMHDR hdr;
			public Int32 iItem;
			public Int32 iButton;
			public IntPtr pItem;
		};

		/// <summary>
		/// copied from commctrl.h
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct NMTTDISPINFO {
			public WinUser.NMHDR hdr;
			public IntPtr lpszText;
			/// <summary>
			/// The fixed 80-character buffer has to match the native array size, or the fields
			/// after it shift.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public String szText;
			public IntPtr hinst;         // handle to string resource
			public UInt32 uFlags;
			public IntPtr lParam;
		};
		/// <summary>
		/// copied from commctrl.h
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct NMTTDISPINFO_RETURN {
			public WinUser.NMHDR hdr;
			/// <summary>
			/// Can be MAKEINTRESOURCE without raising a CLS compliance issue in the assembly
			/// that defines it - so can be marked CLSCompliant(true). (MakeIntResource is really useless anyway in .NET).
			/// </summary>
			public String lpszText;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public String szText;
			public IntPtr hinst;         // handle to string resource
			public UInt32 uFlags;
			public IntPtr lParam;
			/// <summary>
			/// Copies a received notification into a form whose text is a managed string, so that
			/// text can be handed back.
			/// </summary>
			public NMTTDISPINFO_RETURN(NMTTDISPINFO o) {
				hdr = o.hdr;
				// In .NET the description can be set directly (if textLength > 80)
				szText = o.szText;
				// lpszText points at the same text held in szText, so both describe one string.
				lpszText = szText;
				hinst = o.hinst;
				uFlags = o.uFlags;
				lParam = o.lParam;
			}
		};
		public struct TCHITTESTINFO {
			public WinUser.POINT pt;
			public UInt32 flags;
		};

		/// <summary>
		/// CharSet.Auto picks the wide form on Windows NT systems, which fits the W tooltip
		/// messages and the unsuffixed aliases.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct TOOLINFO {
			/// <summary>
			/// cbSize has to be set by the caller; nothing here fills it in.
			/// </summary>
			public Int32 cbSize;

			public UInt32 uFlags;
			public IntPtr hwnd;
			public IntPtr uId;
			public WinUser.RECT rect;
			public IntPtr hinst;

			/// <summary>
			/// Make-from-resource value or pointer to the string
			/// </summary>
			public String lpszText;
			public IntPtr lParam;
		}
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct TOOLINFO_CALLBACK {
			public Int32 cbSize;

			public UInt32 uFlags;
			public IntPtr hwnd;
			public IntPtr uId;
			public WinUser.RECT rect;
			public IntPtr hinst;

			/// <summary>
			/// Make-from-resource value or pointer to the string
			/// </summary>
			public IntPtr lpszText;
			public IntPtr lParam;
		}
#region MSG

		/// <summary>
		/// copied from winuser.h
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct MSG {
			public IntPtr hWnd;
			public Int32 msg;
			public IntPtr wparam;
			public IntPtr lparam;
			/// <summary>
			/// Int32 has the width of the native DWORD, so the pt field sits at the same offset
			/// as in the native structure.
			/// </summary>
			public Int32 dtime;             // DWORD in winuser.h
			public WinUser.POINT pt;
		}
#endregion
		#region Trivial
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct TOOLTIPTEXT {
			public WinUser.NMHDR hdr;
			public IntPtr lpszText;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public String szText;
			public IntPtr hinst;
			public UInt32 uFlags;
		}
		#endregion

		/// <summary>
		/// SendMessage Wrapper for HDM_* messages which use the HD_ITEM struct.
		/// </summary>
		/// <param name="hWnd">Window handle.</param>
		/// <param name="msg">One of HDM_*</param>
		/// <param name="wParam">Message dependent parameter.</param>
		/// <param name="lParam">Message dependent parameter.</param>
		/// <returns>Message dependent.</returns>
		/// <seealso cref="Dalsavik.Libraries.HRESULTException"/>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, [In]ref HDITEM lParam) {
			// Each wrapper demands window permission before the native call, so callers without
			// UIPermission get a SecurityException rather than sending the message.
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(hWnd, msg, wParam, ref lParam);
		}
		/// <summary>
		/// SendMessage Wrapper for HDM_LAYOUT. This could have been collapsed into the other strongly typed SendMessage.
		/// </summary>
		/// <param name="hWnd">Window handle.</param>
		/// <param name="msg">One of HDM_*</param>
		/// <param name="wParam">Message dependent parameter.</param>
		/// <param name="lParam">Message dependent parameter.</param>
		/// <returns>Message dependent.</returns>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDLAYOUT lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(hWnd, msg, wParam, ref lParam);
		}
		/// <summary>
		/// SendMessage Wrapper for HDM_HITTEST. This could have been collapsed into the other strongly typed SendMessage.
		/// </summary>
		/// <param name="hWnd">Window handle.</param>
		/// <param name="msg">One of HDM_*</param>
		/// <param name="wParam">Message dependent parameter.</param>
		/// <param name="lParam">Message dependent parameter.</param>
		/// <returns>Message dependent.</returns>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDHITTESTINFO lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(hWnd, msg, wParam, ref lParam);
		}
		/// <summary>
		/// Wraps DLLGetVersion.
		/// </summary>
		/// <param name="vInfo"></param>
		/// <returns></returns>
		public static Int32 DllGetVersion(ref DLLVERSIONINFO vInfo) {
			// Unlike the SendMessage wrappers, this makes no permission demand. cbSize has to be
			// set by the caller before the call.
			return SafeNativeMethods.DllGetVersion(ref vInfo);
		}
		public static Boolean InitCommonControlsEx(INITCOMMONCONTROLSEX icc) {
			// No permission demand is made here, unlike the SendMessage wrappers.
			try {
				return (UnsafeNativeMethods.InitCommonControlsEx(icc));
			}
			catch (DllNotFoundException) {	// no comctl32 (Mono): WinForms draws its own controls
				return true;
			}
		}
		/// <summary>
		/// SendMessage Wrapper for TCM_HITTEST. This could have been collapsed into the other strongly typed SendMessage.
		/// </summary>
		/// <param name="handle">Window handle.</param>
		/// <param name="msg">One of TCM_*</param>
		/// <param name="wParam">Message dependent parameter.</param>
		/// <param name="lParam">Message dependent parameter.</param>
		/// <returns>Message dependent.</returns>
		public static Int32 SendMessage(IntPtr handle, Int32 msg, IntPtr wParam, ref TCHITTESTINFO lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			// The result comes back as Int32, the index of the tab hit, rather than as a pointer.
			return UnsafeNativeMethods.SendMessage(handle, msg, wParam, ref lParam);
		}
		public static IntPtr SendMessage(IntPtr handle, UInt32 msg, IntPtr wParam, ref MSG lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(handle, msg, wParam, ref lParam);
		}
		public static Int32 SendMessage(IntPtr handle, UInt32 msg, IntPtr wParam, ref TOOLINFO lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(handle, msg, wParam, ref lParam);
		}
		public static IntPtr SendMessage(IntPtr handle, UInt32 msg, IntPtr wParam, ref TOOLINFO_CALLBACK lParam) {
			new UIPermission(UIPermissionWindow.AllWindows).Demand();
			return UnsafeNativeMethods.SendMessage(handle, msg, wParam, ref lParam);
		}
	}
}
