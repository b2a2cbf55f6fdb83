using System;

namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    using System;

    /// <summary>
    /// The channel.
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Gets or sets the channel id.
        /// </summary>
        public string channel_id { get; set; }

        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        public string device_type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether installed.
        /// </summary>
        public bool installed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether background.
        /// </summary>
        public bool background { get; set; }

        /// <summary>
        /// Gets or sets the push address.
        /// </summary>
        public string push_address { get; set; }

        /// <summary>
        /// Gets or sets the named user id.
        /// </summary>
        public string named_user_id { get; set; }

        /// <summary>
        /// Gets or sets the alias.
        /// </summary>
        public object alias { get; set; }

        /// <summary>
        /// Gets or sets the tags.
        /// </summary>
        public string[] tags { get; set; }

        /// <summary>
        /// Gets or sets the tag groups.
        /// </summary>
        public Tag_Groups tag_groups { get; set; }

        /// <summary>
        /// Gets or sets the device attributes.
        /// </summary>
        public Device_Attributes device_attributes { get; set; }

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        public Attributes attributes { get; set; }

        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        public DateTime created { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether opt in.
        /// </summary>
        public bool opt_in { get; set; }

        /// <summary>
        /// Gets or sets the last registration.
        /// </summary>
        public DateTime last_registration { get; set; }
    }
}
