/*
 * Returns a list of roadside ServiceType entries with the success flag and messages, both held as
 * lists that start empty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class TypeOfServicesResponse: ChangeTrackingRoot, IBaseResponse
        {	
		#region Variables
		private bool _successful;
		private List<string> _messages = new List<string>();
		private List<ServiceType> _typeOfServices = new List<ServiceType>();
        #endregion Variables

        #region Constructors
        /// <summary>
        /// The field initialiser runs first and this constructor body then assigns another new
        /// list. A new instance therefore exposes the empty list made here.
        /// </summary>
        public TypeOfServicesResponse() : base() 
		{
            _typeOfServices = new List<ServiceType>();
        }
        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
		public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
		public List<ServiceType> TypeOfServices { get => _typeOfServices; set => SetDirty(ref _typeOfServices, value); }
		#endregion Properties
	}
}
