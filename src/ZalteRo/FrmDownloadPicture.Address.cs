using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        /// <summary>Bytes one button picture takes in the panel's picture memory.</summary>
        private const long PictureSlotSize = 0x400;
        /// <summary>Distance between two pages' pictures (as the background pages of FrmNewPicture).</summary>
        private const long PageSize = 0xFF00;

        /// <summary>
        /// Sets the panel address of every picture slot addressS{style}B{button}P{page}T{kind}:
        /// from the user-defined area, one page block per page, three pictures (T1 to T3) per button.
        /// </summary>
        private void SetAddress()
        {
            Regex name = new Regex(@"^addressS(\d+)B(\d+)P(\d+)T(\d+)$");
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(F => F.FieldType == typeof(long)))
            {
                Match m = name.Match(field.Name);
                if (!m.Success) continue;
                long button = long.Parse(m.Groups[2].Value), page = long.Parse(m.Groups[3].Value), kind = long.Parse(m.Groups[4].Value);
                field.SetValue(this, Pannel_UserDefined_addr + PageSize * (page - 1) + PictureSlotSize * ((button - 1) * 3 + (kind - 1)));
            }
        }
    }
}
