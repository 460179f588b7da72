/*
 * Holds a sensor's enable byte and its sensitivity, each range-checked in its setter.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable()]
    public class CommonSensor : CommonPropetie
    {
        /// <summary>
        /// 0 or 1; larger values become 0 and raise isSaveEnable.
        /// </summary>
        public Byte Enable
        {
            get { return _Enable; }
            set
            {
                _Enable = value;
                if (_Enable > 1)
                {
                    _Enable = 0;
                    isSaveEnable = true;
                }
            }
        }
        public Boolean isShowEnable = false;
        public Boolean isSaveEnable = false;
        
        /// <summary>
        /// 0 to 100. Values above 100 become 0, not 100 as in CommonLight, and raise
        /// isSaveSensitivity. Its visibility flag is spelt isShwoSensitivity.
        /// </summary>
        public byte bytSensitivity
        {
            get { return _bytSensitivity; }
            set
            {
                _bytSensitivity = value;
                if (_bytSensitivity > 100)
                {
                    _bytSensitivity = 0;
                    isSaveSensitivity = true;
                }
            }
        }
        public Boolean isShwoSensitivity = false;
        public Boolean isSaveSensitivity = false;
        private Byte _Enable;
        private byte _bytSensitivity;



    }
}
