/*
 * Declares the handler signature: a sender and a ButtonConfigEventArgs.
 */
namespace ClientInterface
{
    public delegate void ButtonConfigEventHandler(object sender, ButtonConfigEventArgs e);
}
