/*
 * Record of one server's port, status, acknowledgement and image checksum, displayed by its id.
 */
namespace PriroZa.COM
{
    class Servers
    {
        internal int id;
        internal string comport;
        internal string status;
        internal string Ack;
        internal int imgChkSum;

        /// <summary>
        /// Only id goes into the text, so id 3 gives "Server 3" whatever the other fields hold.
        /// </summary>
        public override string ToString()
        {
            return "Server " + id.ToString();
        }
    }
}
