/*
 * Event arguments that carry a single string identifier to handlers.
 */
namespace WM
{
    public class IdEventArgs : EventArgs
    {
        public string Id { get; }

        public IdEventArgs(string id)
        {
            this.Id = id;
        }
    }
}
