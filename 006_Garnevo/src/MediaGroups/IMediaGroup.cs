/*
 * Content metadata extended with a name, a list of log entries and an active flag, each reached
 * through get and set methods.
 */
using System.Collections.Generic;
using ContentMetadata;
using LogModels;

namespace MediaGroups
{
    internal interface IMediaGroup : IContentMetadata
    {
        List<LogEntry2> GetItems();

        void SetItems(List<LogEntry2> value);

        string GetName();

        void SetName(string name);

        bool GetIsActive();

        void SetIsActive(bool isActive);
    }
}
