/*
 * Contract for a text link opened by address, whose received characters arrive one at a time
 * through onComms.
 */
namespace Communication
{
    public delegate void userEvent();

    public delegate void onCommsDelegate(char c);

    public interface IComms
    {
        event onCommsDelegate onComms;

        bool open(string strAddress);

        void close();

        void send(string msg);

        void start_receive();
    }
}
