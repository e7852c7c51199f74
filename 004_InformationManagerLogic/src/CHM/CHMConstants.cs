/*
 * Mirrors numeric values from the HTML Help API as Int32 constants. They fall into four groups:
 * command codes for the HtmlHelp call, window property bits, valid-member bits for a window-type
 * structure, and toolbar button bits. Nothing here holds state or runs code. The exporter reads
 * the property and button bits and combines them with bitwise OR into the hexadecimal option
 * numbers it writes into the help project file. Values in different groups overlap, so a number
 * only has meaning together with the group it came from.
 */
using System;
using System.Linq;

namespace InformationManagerLogic.CHM
{
	/// <summary>
	/// Some constants used in the project file
	/// </summary>
	public class CHMConstants
	{
		#region styles
		/// <summary>
		/// Command codes are sequential numbers rather than single bits, so OR-ing two of them
		/// yields another command's code instead of both, for example HH_DISPLAY_TOC |
		/// HH_DISPLAY_INDEX = 0x1 | 0x2 = 0x3, which is HH_DISPLAY_SEARCH.
		/// </summary>
		public const Int32 HH_DISPLAY_TOPIC = 0x0000;
		/// <summary>
		/// HH_HELP_FINDER has the same value 0 as HH_DISPLAY_TOPIC, so a switch over these
		/// constants cannot have a case label for both, and a received 0 cannot tell them apart.
		/// </summary>
		public const Int32 HH_HELP_FINDER = 0x0000;
		public const Int32 HH_DISPLAY_TOC = 0x0001;
		public const Int32 HH_DISPLAY_INDEX = 0x0002;
		public const Int32 HH_DISPLAY_SEARCH = 0x0003;
		public const Int32 HH_SET_WIN_TYPE = 0x0004;
		public const Int32 HH_GET_WIN_TYPE = 0x0005;
		public const Int32 HH_GET_WIN_HANDLE = 0x0006;
		public const Int32 HH_ENUM_INFO_TYPE = 0x0007;
		public const Int32 HH_SET_INFO_TYPE = 0x0008;
		public const Int32 HH_SYNC = 0x0009;
		public const Int32 HH_RESERVED1 = 0x000A;
		public const Int32 HH_RESERVED2 = 0x000B;
		public const Int32 HH_RESERVED3 = 0x000C;
		public const Int32 HH_KEYWORD_LOOKUP = 0x000D;
		public const Int32 HH_DISPLAY_TEXT_POPUP = 0x000E;
		public const Int32 HH_HELP_CONTEXT = 0x000F;
		public const Int32 HH_TP_HELP_CONTEXTMENU = 0x0010;
		public const Int32 HH_TP_HELP_WM_HELP = 0x0011;
		public const Int32 HH_CLOSE_ALL = 0x0012;
		public const Int32 HH_ALINK_LOOKUP = 0x0013;
		public const Int32 HH_GET_LAST_ERROR = 0x0014;
		public const Int32 HH_ENUM_CATEGORY = 0x0015;
		public const Int32 HH_ENUM_CATEGORY_IT = 0x0016;
		public const Int32 HH_RESET_IT_FILTER = 0x0017;
		public const Int32 HH_SET_INCLUSIVE_FILTER = 0x0018;
		public const Int32 HH_SET_EXCLUSIVE_FILTER = 0x0019;
		/// <summary>
		/// The sequence skips 0x1A and 0x1B, and the last two codes are listed out of numeric
		/// order, 0xfd before 0xfc; only the values matter, not their position in this list.
		/// </summary>
		public const Int32 HH_INITIALIZE = 0x001C;
		public const Int32 HH_UNINITIALIZE = 0x001D;
		public const Int32 HH_PRETRANSLATEMESSAGE = 0x00fd;
		public const Int32 HH_SET_GLOBAL_PROPERTY = 0x00fc;

		// from winhtmlhelp.h
		public const Int32 HHWIN_PROP_TAB_AUTOHIDESHOW = 0x00000001;
		/// <summary>
		/// Each window property constant is a distinct single bit, so any set of them can be
		/// combined with OR and tested with AND; the exporter joins TRI_PANE, AUTO_SYNC and
		/// CHANGE_TITLE into 0x20 | 0x100 | 0x2000 = 0x2120, and adding TAB_SEARCH (0x400) makes
		/// 0x2520.
		/// </summary>
		public const Int32 HHWIN_PROP_ONTOP = 0x00000002;
		public const Int32 HHWIN_PROP_NOTITLEBAR = 0x00000004;
		public const Int32 HHWIN_PROP_NODEF_STYLES = 0x00000008;
		public const Int32 HHWIN_PROP_NODEF_EXSTYLES = 0x00000010;
		public const Int32 HHWIN_PROP_TRI_PANE = 0x00000020;
		public const Int32 HHWIN_PROP_NOTB_TEXT = 0x00000040;
		public const Int32 HHWIN_PROP_POST_QUIT = 0x00000080;
		public const Int32 HHWIN_PROP_AUTO_SYNC = 0x00000100;
		public const Int32 HHWIN_PROP_TRACKING = 0x00000200;
		public const Int32 HHWIN_PROP_TAB_SEARCH = 0x00000400;
		public const Int32 HHWIN_PROP_TAB_HISTORY = 0x00000800;
		public const Int32 HHWIN_PROP_TAB_FAVORITES = 0x00001000;
		public const Int32 HHWIN_PROP_CHANGE_TITLE = 0x00002000;
		public const Int32 HHWIN_PROP_NAV_ONLY_WIN = 0x00004000;
		public const Int32 HHWIN_PROP_NO_TOOLBAR = 0x00008000;
		public const Int32 HHWIN_PROP_MENU = 0x00010000;
		public const Int32 HHWIN_PROP_TAB_ADVSEARCH = 0x00020000;
		public const Int32 HHWIN_PROP_USER_POS = 0x00040000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM1 = 0x00080000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM2 = 0x00100000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM3 = 0x00200000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM4 = 0x00400000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM5 = 0x00800000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM6 = 0x01000000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM7 = 0x02000000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM8 = 0x04000000;
		public const Int32 HHWIN_PROP_TAB_CUSTOM9 = 0x08000000;
		/// <summary>
		/// HHWIN_TB_MARGIN continues the same bit sequence at bit 28; the sign bit of Int32 is
		/// never used, so every value in this class is positive.
		/// </summary>
		public const Int32 HHWIN_TB_MARGIN = 0x10000000;
		/// <summary>
		/// The valid-member bits reuse values already taken by window properties, for example 0x2
		/// here and in HHWIN_PROP_ONTOP, so they form a separate mask and cannot be mixed into a
		/// property value without changing its meaning.
		/// </summary>
		public const Int32 HHWIN_PARAM_PROPERTIES = 0x00000002;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_STYLES = 0x00000004;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_EXSTYLES = 0x00000008;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_RECT = 0x00000010;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_NAV_WIDTH = 0x00000020;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_SHOWSTATE = 0x00000040;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_INFOTYPES = 0x00000080;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_TB_FLAGS = 0x00000100;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_EXPANSION = 0x00000200;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_TABPOS = 0x00000400;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_TABORDER = 0x00000800;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_HISTORY_COUNT = 0x00001000;	//valid fsValidMembers
		public const Int32 HHWIN_PARAM_CUR_TAB = 0x00002000;	//valid fsValidMembers
		/// <summary>
		/// Toolbar button bits start at 0x2 and each bit adds one button; enabling Back, Forward
		/// and Home gives 0x4 | 0x8 | 0x40 = 0x4C, which the exporter writes into the project file
		/// as the text 0x4C.
		/// </summary>
		public const Int32 HHWIN_BUTTON_EXPAND = 0x00000002;
		public const Int32 HHWIN_BUTTON_BACK = 0x00000004;
		public const Int32 HHWIN_BUTTON_FORWARD = 0x00000008;
		public const Int32 HHWIN_BUTTON_STOP = 0x00000010;
		public const Int32 HHWIN_BUTTON_REFRESH = 0x00000020;
		public const Int32 HHWIN_BUTTON_HOME = 0x00000040;
		public const Int32 HHWIN_BUTTON_BROWSE_FWD = 0x00000080;
		public const Int32 HHWIN_BUTTON_BROWSE_BCK = 0x00000100;
		public const Int32 HHWIN_BUTTON_NOTES = 0x00000200;	// not supported
		public const Int32 HHWIN_BUTTON_CONTENTS = 0x00000400;	// not supported
		public const Int32 HHWIN_BUTTON_SYNC = 0x00000800;
		public const Int32 HHWIN_BUTTON_OPTIONS = 0x00001000;
		public const Int32 HHWIN_BUTTON_PRINT = 0x00002000;
		public const Int32 HHWIN_BUTTON_INDEX = 0x00004000;	// not supported
		public const Int32 HHWIN_BUTTON_SEARCH = 0x00008000;	// not supported
		public const Int32 HHWIN_BUTTON_HISTORY = 0x00010000;	// not supported
		public const Int32 HHWIN_BUTTON_FAVORITES = 0x00020000;	// not supported
		public const Int32 HHWIN_BUTTON_JUMP1 = 0x00040000;
		public const Int32 HHWIN_BUTTON_JUMP2 = 0x00080000;
		public const Int32 HHWIN_BUTTON_ZOOM = 0x00100000;
		public const Int32 HHWIN_BUTTON_TOC_NEXT = 0x00200000;
		public const Int32 HHWIN_BUTTON_TOC_PREV = 0x00400000;
		#endregion

	}
}
