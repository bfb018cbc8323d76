using System;


/// <summary>
/// Parameters of a menu item
/// </summary>
[Flags]
public enum ItemFlags
{
	/// <summary>
	/// Several members equal zero, so a HasFlag test on any of them is always true.
	/// </summary>
	mfUnchecked	=	0x00000000,
	mfString	=	0x00000000,
	mfDisabled	=	0x00000002,
	mfGrayed	=	0x00000001,
	mfChecked	=	0x00000008,
	mfPopup		=	0x00000010,
	mfBarBreak	=	0x00000020,
	mfBreak		=	0x00000040,
	mfByPosition =	0x00000400,
	mfByCommand =	0x00000000,
	mfSeparator =	0x00000800
}
/// <summary>
/// The windows message to handle in the WndProc function
/// </summary>
[Flags]
public enum WindowMessages
{
	wmSysCommand = 0x0112
}
