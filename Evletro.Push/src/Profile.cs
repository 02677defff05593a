namespace Com.Evletro.Push
{

    /// <summary>
    /// Structure containing data for the profile.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// Identifier provided by the Push API for this entry. May not be set directly by the caller.
        /// </summary>
        /// <value></value>
        public string ID { get; }

        /// <summary>
        /// Type of device. Corresponds to the IConnectionProvider.TYPE_IOS, IConnectionProvider.TYPE_FCM, IConnectionProvider.TYPE_WNS or IConnectionProvider.TYPE_ADM constants.
        /// </summary>
        /// <value></value>
        public string Type { get; }

        /// <summary>
        /// Device token as provided by the platform's push service.
        /// </summary>
        /// <value></value>
        public string Reference { get; }

        /// <summary>
        /// Push state of the device.
        /// </summary>
        /// <value></value>
        public bool Active { get; }

        /// <summary>
        /// Unused. Typically false.
        /// </summary>
        /// <value></value>
        public bool GenericMessages { get; }

        /// <summary>
        /// Constructor with given fields
        /// </summary>
        /// <param name="id">ID of profile</param>
        /// <param name="type">Type of device.</param>
        /// <param name="reference">Device specific push provider token</param>
        /// <param name="active">Push state</param>
        /// <param name="genericMessages">Whether to use only generic or user specific messages.</param>
        public Profile(string id, string type, string reference, bool active, bool genericMessages)
        {
            // All fields are stored as given; Type is a plain string and is not checked against
            // the device type constants.
            this.ID = id;
            this.Type = type;
            this.Reference = reference;
            // Active mirrors the push state that SetPushActive changes on the controller side.
            this.Active = active;
            // GenericMessages is carried unchanged; nothing here reads it.
            this.GenericMessages = genericMessages;
        }
    }
}
