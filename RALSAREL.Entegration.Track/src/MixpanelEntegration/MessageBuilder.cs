/*
 * Turns events and user profile actions into request bodies of the form data=<json>. Each builder
 * wraps its input in a message object, and ConvertToRequestBody serializes that object with
 * JsonHelper and prefixes the form key.
 */
using System.Collections.Generic;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.MixpanelEntegration
{
    public class MessageBuilder
    {
        public string BuildEventMessage(BaseEvent eventBody)
        {
            var messageObject = new Model.MpEventBody
            {
                
                EventType = eventBody.Name,
                Properties = eventBody
            };
            return ConvertToRequestBody(messageObject);
        }

        /// <summary>
        /// Puts the whole user object under the action key, so every serialized user property is
        /// sent with that action.
        /// </summary>
        public string BuildUserActionMessage(string action, BaseUser user)
        {
            object messageObject = new Dictionary<string, object>
            {
                {"$token", Model.Constants.ApiConstants.Token},
                {"$distinct_id", user.DistinctId},
                {action, user}
            };
            return ConvertToRequestBody(messageObject);
        }

        public string BuildUserActionMessage(string action, BaseUser user, object props)
        {
            object messageObject = new Dictionary<string, object>
            {
                {"$token", Model.Constants.ApiConstants.Token},
                {"$distinct_id", user.DistinctId},
                {action, props ?? "" }
            };
            return ConvertToRequestBody(messageObject);
        }

        public string ConvertToRequestBody(object messageObject)
        {
            return "data=" + JsonHelper.SerializeObject(messageObject);
        }
    }
}
