/*
 * Holds the settings of one button for editing: its mode, its dimmer and status-light options, an
 * icon number, an enable switch and a list of control targets. Each byte setting is range-checked
 * in its setter, which replaces an invalid value with a default and raises the matching isSave
 * flag. The status-light colour is kept as three bytes behind a Color property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    [Serializable()]
    public class CommonButton : CommonPropetie
    {
        public Boolean isShowMode = false;

        /// <summary>
        /// Accepts 0 to 20; 21 and above are stored as 0, and isSaveMode is raised.
        /// </summary>
        public Byte Mode
        {
            get { return _Mode; }
            set
            {
                _Mode = value;
                if (_Mode > 20)
                {
                    _Mode = 0;
                    isSaveMode = true;
                }
            }
        }
        public Boolean isSaveMode = false;
        public Boolean isShowEnableDimmer = false;
        public Byte EnableDimmer
        {
            get { return _EnableDimmer; }
            set
            {
                _EnableDimmer = value;
                if (_EnableDimmer > 1)
                {
                    _EnableDimmer = 0;
                    isSaveEnableDimmer = true;
                }
            }
        }
        public Boolean isSaveEnableDimmer = false;
        public bool isShowSaveDimmer = false;
        /// <summary>
        /// 0 or 1. A correction here raises isSaveDimmer, and StateLight below raises
        /// isSaveStatusLight; the flag names do not follow the property names.
        /// </summary>
        public Byte SaveDimmer
        {
            get { return _SaveDimmer; }
            set
            {
                _SaveDimmer = value;
                if (_SaveDimmer > 1)
                {
                    _SaveDimmer = 0;
                    isSaveDimmer = true;
                }
            }
        }
        public Boolean isSaveDimmer = false;
        public Boolean isShowStateLight = false;
        public Byte StateLight
        {
            get { return _StateLight; }
            set
            {
                _StateLight = value;
                if (_StateLight > 1)
                {
                    _StateLight = 0;
                    isSaveStatusLight = true;
                }
            }
        }
        public Boolean isSaveStatusLight = false;
        public Boolean isShowStateLightColor = false;
        public Boolean isSaveStatusLightColor = false;
        /// <summary>
        /// The getter and the setter create a black three-byte array when none exists. Any
        /// assignment marks the colour for saving.
        /// </summary>
        public Color StateLightColor
        {
            // Reads bytes 0, 1 and 2 as red, green and blue; Color.FromArgb with three arguments
            // gives full opacity. Example: {255, 128, 0} yields an opaque orange. If an array
            // shorter than three bytes is assigned through arayStateLightColor, this getter
            // throws.
            get
            {
                if(arayStateLightColor==null)
                    arayStateLightColor = new byte[3];
                return Color.FromArgb(arayStateLightColor[0], arayStateLightColor[1], arayStateLightColor[2]);
            }
            set
            {
                if (arayStateLightColor == null)
                    arayStateLightColor = new byte[3];
                arayStateLightColor[0] = value.R;
                arayStateLightColor[1] = value.G;
                arayStateLightColor[2] = value.B;
                isSaveStatusLightColor = true;
            }
        }
        public byte[] arayStateLightColor
        {
            get { return _arayStateLightColor; }
            set { _arayStateLightColor = value; }
        }
        /// <summary>
        /// Accepts 1 to 12; the field also starts at 1. Both 0 and values of 13 and above become 1
        /// and raise isSaveIcon.
        /// </summary>
        public byte bytIcon
        {
            get { return _bytIcon; }
            set
            {
                _bytIcon = value;
                if (_bytIcon > 12 || _bytIcon < 1)
                {
                    _bytIcon = 1;
                    isSaveIcon = true;
                }
            }
        }
        public Boolean isSaveIcon = false;
        public Boolean isShowIcon = false;
        public bool blEnable
        {
            get { return _blEnable; }
            set { _blEnable = value; }
        }
        /// <summary>
        /// Created empty for each instance. The entries are UVCMD.ControlTargets, and no flag
        /// tracks changes to the list.
        /// </summary>
        public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();
        Byte _Mode = 0;
        private Byte _EnableDimmer = 0;
        private Byte _SaveDimmer = 0;
        private Byte _StateLight = 0;
        private Byte _bytIcon=1;
        private bool _blEnable;
        private byte[] _arayStateLightColor;
    }
}
