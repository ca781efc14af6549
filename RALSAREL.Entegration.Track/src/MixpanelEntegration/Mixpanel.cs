/*
 * Mixpanel implementation of ITrack. Each method joins PostBaseUrl with an endpoint path, has
 * MessageBuilder build the data=<json> body with the matching Actions key, and hands the body to
 * MixpanelClient. The two Task<bool> methods await the post and return its result. The void
 * methods call the async void Post, so they return before the request completes and any failure is
 * only logged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.MixpanelEntegration
{
    public class Mixpanel : ITrack
    {
        /// <summary>
        /// Each Mixpanel instance has its own client and builder, but the HttpClient inside
        /// MixpanelClient is static, so all instances share it.
        /// </summary>
        private readonly MixpanelClient _client = new MixpanelClient();
        private readonly MessageBuilder _messageBuilder = new MessageBuilder();

        public async Task<bool> CreateEvent(BaseEvent eventBody)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.PostEventUrl;
            var data = _messageBuilder.BuildEventMessage(eventBody);

            return await _client.PostAndGetResponse(url, data);
        }

        public async Task<bool> CreateOrUpdateUserProfile(BaseUser user)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.CreateUserUrl;
            // Uses the two-argument builder, which places the entire user object under $set, so
            // all of its serialized properties are written to the profile.
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.Set, user);

            return await _client.PostAndGetResponse(url, data);
        }

        public void SetOrUpdateUserProperties(BaseUser user, object propertyList)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.CreateUserUrl;
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.Set, user, propertyList);

            _client.Post(url, data);
        }

        public void UserSetPropertyOnce(BaseUser user, object propertyList)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.SetUserPropertyOnceUrl;
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.SetOnce, user, propertyList);

            _client.Post(url, data);
        }

        public void UserIncrementalProperty(BaseUser user, object propertyList)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.IncrementalPropUrl;
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.Add, user, propertyList);

            _client.Post(url, data);
        }

        public void DeleteUserProfile(BaseUser user)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.DeleteUserUrl;
            // The empty string makes the $delete key carry an empty value; the profile is
            // identified by the $distinct_id sent with it.
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.Delete, user, "");

            _client.Post(url, data);
        }

        public void DeleteUserProperty(BaseUser user, List<string> userPropertyList)
        {
            var url = Model.Constants.ApiConstants.PostBaseUrl + Model.Constants.ApiConstants.DeleteUserPropUrl;
            // The list of property names is serialized as the value of $unset.
            var data = _messageBuilder.BuildUserActionMessage(Model.Constants.Actions.Unset, user, userPropertyList);

            _client.Post(url, data);
        }
    }
}
