/*
 * Extends IWebProxy with a thumbprint, an on/off switch, a default-credentials flag and a settable
 * address.
 */
using System;
using System.Net;

namespace SyleVel.Services.Api; 

public interface IApiWebProxy : IWebProxy {
	string ThumbPrint { get; set; }
	bool UseProxy { get; set; }
	bool UseDefaultCredentials { get; set; }
	Uri Address { get; set; }
}
