// Stand-in for the IPAddressControlLib address box, written from this project's callers:
// four number fields shown as one IPv4 address.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
	public class IPAddressControl : UserControl
	{
		private TextBox[] m_aFields = new TextBox[4];
		private bool m_bReadOnly;

		public IPAddressControl()
		{
			FlowLayoutPanel flow = new FlowLayoutPanel();
			flow.Dock = DockStyle.Fill;
			flow.WrapContents = false;
			flow.Margin = flow.Padding = Padding.Empty;
			for (int i = 0; i < 4; i++)
			{
				if (i > 0)
				{
					Label dot = new Label();
					dot.Text = ".";
					dot.AutoSize = true;
					dot.Margin = Padding.Empty;
					flow.Controls.Add(dot);
				}
				m_aFields[i] = new TextBox();
				m_aFields[i].MaxLength = 3;
				m_aFields[i].Width = 30;
				m_aFields[i].Margin = Padding.Empty;
				m_aFields[i].TextAlign = HorizontalAlignment.Center;
				m_aFields[i].KeyPress += Field_KeyPress;
				flow.Controls.Add(m_aFields[i]);
			}
			Controls.Add(flow);
		}

		// Chiffres seulement ; le point passe au champ suivant
		private void Field_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				int i = Array.IndexOf(m_aFields, sender);
				if (i < 3)
					m_aFields[i + 1].Focus();
				e.Handled = true;
			}
			else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// "a.b.c.d", "..." when every field is empty; setting it splits on the dots.
		/// </summary>
		[Browsable(true)]
		public override string Text
		{
			get
			{
				return m_aFields[0].Text + "." + m_aFields[1].Text + "." + m_aFields[2].Text + "." + m_aFields[3].Text;
			}
			set
			{
				string[] parts = (value == null) ? new string[0] : value.Split('.');
				for (int i = 0; i < 4; i++)
					m_aFields[i].Text = (i < parts.Length) ? parts[i].Trim() : "";
			}
		}

		public bool ReadOnly
		{
			get { return m_bReadOnly; }
			set
			{
				m_bReadOnly = value;
				foreach (TextBox field in m_aFields)
					field.ReadOnly = value;
			}
		}
	}
}
