using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Menu systeme Win32 d'une fenetre. Ou la plate-forme n'en a pas (Mono hors Windows),
/// FromForm leve NoSystemMenuException.
/// </summary>
public class SystemMenu
{
	[DllImport("user32.dll")]
	private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	private static extern bool AppendMenu(IntPtr hMenu, ItemFlags uFlags, int uIDNewItem, string lpNewItem);

	private IntPtr m_hMenu;

	private SystemMenu(IntPtr _hMenu)
	{
		m_hMenu = _hMenu;
	}

	public static SystemMenu FromForm(Form _form)
	{
		IntPtr hMenu;
		try
		{
			hMenu = GetSystemMenu(_form.Handle, false);
		}
		catch (Exception)
		{
			// user32.dll absente ou sans ce point d'entree
			throw new NoSystemMenuException();
		}
		if (hMenu == IntPtr.Zero)
			throw new NoSystemMenuException();
		return new SystemMenu(hMenu);
	}

	public bool AppendSeparator()
	{
		return AppendMenu(m_hMenu, ItemFlags.mfSeparator, 0, "");
	}

	public bool AppendMenu(int _iID, string _sText)
	{
		return AppendMenu(m_hMenu, ItemFlags.mfString, _iID, _sText);
	}
}
