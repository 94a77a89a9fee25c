using System;

namespace Talmevik.EFExtension
{
    /// <summary>
    /// A record that is archived (marked deleted) rather than removed.
    /// </summary>
    public interface IArchiveObject
    {
        DateTime? DeletedDate { get; set; }

        Guid? DeletedGUID { get; set; }
    }
}
