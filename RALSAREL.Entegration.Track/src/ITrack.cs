/*
 * Contract for sending tracking data. Two calls return a task whose bool says whether the send
 * worked. The five user-property calls return void and give the caller no result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track
{
    public interface ITrack
    {
        Task<bool> CreateEvent(BaseEvent eventBody);
        Task<bool> CreateOrUpdateUserProfile(BaseUser user);
        void SetOrUpdateUserProperties(BaseUser user, object propertyList);
        void UserSetPropertyOnce(BaseUser user, object propertyList);
        void UserIncrementalProperty(BaseUser user, object propertyList);
        void DeleteUserProfile(BaseUser user);
        void DeleteUserProperty(BaseUser user, List<string> userPropertyList);
    }
    
}
