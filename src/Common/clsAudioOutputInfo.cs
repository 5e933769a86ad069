/*
 * Holds one audio output's identity in the same shape as the audio input holder: a fixed name and
 * an alias as public fields, and slot index and per-slot output index behind plain properties with
 * no checks. Names start null and indices start at zero.
 */
namespace Common
{
    public class AudioCard_output_info
    {
        public AudioCard_output_info()
        {
        }

        public string FixName;
        public string AliasName;

        private int _slot_index;
        private int _output_index;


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

        public int output_index
        {
            set
            {
                _output_index = value;
            }
            get
            {
                return _output_index;
            }
        }
    }
}
