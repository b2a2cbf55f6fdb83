using System;
using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.GrandCentral
{
	/// <summary>
	/// Class DataStoreApiInfo.
	/// </summary>
	public class DataStoreApiInfo
	{
		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		/// <value>
		///   The data.
		/// </value>
		public IDictionary<string, string> Data { get; set; }

		/// <summary>
		/// Gets or sets the destination system.
		/// </summary>
		/// <value>
		///   The destination system.
		/// </value>
		public string DestinationSystem { get; set; }

		/// <summary>
		/// Gets or sets the generation date.
		/// </summary>
		/// <value>
		///   The generation date.
		/// </value>
		public DateTime GenerationDate { get; set; }

		/// <summary>
		/// Gets or sets the generation system.
		/// </summary>
		/// <value>
		///   The generation system.
		/// </value>
		public string GenerationSystem { get; set; }

		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		/// <value>
		///   The user.
		/// </value>
		public string User { get; set; }

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>
		///   The version.
		/// </value>
		public string Version { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is dirty.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
		/// </value>
		public bool IsDirty { get; set; }
	}
}
