/*
 * Holds one audio input's identity: a fixed name and an alias as public fields, and its slot index
 * and per-slot input index behind plain get/set properties with no range checks. A new instance
 * has null names and both indices at zero.
 */
namespace Common
{
    public class AudioCard_input_info
    {
        public AudioCard_input_info()
        {
        }

        public string FixName;
        public string AliasName;

        private int _slot_index;
        private int _input_index;
        

        public int slot_index
        {
            set
            {
                _slot_index = value;
            }
            get
            {
                return _slot_index;
            }
        }

        public int input_index
        {
            set
            {
                _input_index = value;
            }
            get
            {
                return _input_index;
            }
        }

 
    }
}
