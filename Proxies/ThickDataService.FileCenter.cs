/*
 * Declares reading and saving a file header, each flagged to include images or not.
 */
using System;
using Entities;

namespace Proxies.ThickDataServiceProxy
{
    public partial interface IThickDataService
    {
        FileHeader GetFileHeader(Guid uid, bool includeImages);
        void SaveFileHeader(FileHeader fileHeader, Guid userUID, bool includeImages);
    }
}
