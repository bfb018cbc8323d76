/*
 * Exception type that adds only a parameterless constructor and no data.
 */
using System;
using System.Windows.Forms;

public class NoSystemMenuException : System.Exception
{
	public NoSystemMenuException()
	{}
}
