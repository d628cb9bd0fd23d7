// Stand-in for the outside RoyalDocument resources, which are not available here.
namespace RoyalDocument
{
    public static class Resources
    {
        /// <summary>
        /// Heading of SerializableException.ToString.
        /// </summary>
        public static string MessageTemplateStore_Type
        {
            get { return "Exception"; }
        }
    }
}
