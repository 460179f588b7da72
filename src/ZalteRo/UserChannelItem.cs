/*
 * Builds the channel item's child controls whenever one is created.
 */
using System.Windows.Forms;
using System.Data.Odbc;

namespace ZalteRo
{
    public partial class UserChannelItem : UserControl
    {
        public UserChannelItem()
        {
            InitializeComponent();
        }

    }
}
