// Stand-in for Steamworks.NET's PublishedFileId_t: the id of a Steam Workshop item, compared by value.
namespace Steamworks
{
    /// <summary>
    /// Steamworks.NET also gives Invalid, ordering and explicit ulong casts; only equality exists
    /// here.
    /// </summary>
    public struct PublishedFileId_t
    {
        public ulong m_PublishedFileId;

        public PublishedFileId_t(ulong value)
        {
            m_PublishedFileId = value;
        }

        public static bool operator ==(PublishedFileId_t a, PublishedFileId_t b)
        {
            return a.m_PublishedFileId == b.m_PublishedFileId;
        }

        public static bool operator !=(PublishedFileId_t a, PublishedFileId_t b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is PublishedFileId_t && this == (PublishedFileId_t)other;
        }

        public override int GetHashCode()
        {
            return m_PublishedFileId.GetHashCode();
        }

        public override string ToString()
        {
            return m_PublishedFileId.ToString();
        }
    }
}
