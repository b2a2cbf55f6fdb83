/*
 * Flattens the agent, home, garaging and mailing address entities of the policy model into one
 * client-side address shape. Each static FromBusinessEntity overload builds a fresh AddressModel
 * and copies only the fields its source carries. FullAddress then composes a one-line display
 * string from the copied parts.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;
namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    public class AddressModel :
        BindableObject,
        IFromBusinessEntity<AgentAddress, AddressModel>,
        IFromBusinessEntity<HomeAddress, AddressModel>,
        IFromBusinessEntity<GaragingAddress, AddressModel>
    {
        /// <summary>
        /// These are plain auto-properties. Unlike the SetProperty-backed models beside this one,
        /// assigning them after construction does not go through BindableObject's SetProperty.
        /// </summary>
        public string Address { get; set; }
        public string SecondaryAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string ZipExtension { get; set; }
        public string Country { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// SecondaryAddress, ZipExtension and Country are left out. For example, Address "12 Elm
        /// St", City "Avon", State "OH" and ZipCode "44011" give "12 Elm St Avon, OH 44011", while
        /// an all-null model gives " ,  ".
        /// </summary>
        public string FullAddress { get { return $"{Address} {City}, {State} {ZipCode}"; } }


        /// <summary>
        /// Every overload reads through null-conditionals, so a null entity yields an AddressModel
        /// with all fields null rather than a null result. This overload, like the garaging one,
        /// does not copy ZipExtension.
        /// </summary>
        public static AddressModel FromBusinessEntity(AgentAddress entity)
        {
            return new AddressModel
            {
                Address = entity?.Address,
                SecondaryAddress = entity?.SecondaryAddress,
                City = entity?.City,
                State = entity?.State,
                ZipCode = entity?.ZipCode
            };
        }
        /// <summary>
        /// Home addresses also carry the ZIP extension across.
        /// </summary>
        public static AddressModel FromBusinessEntity(HomeAddress entity)
        {
            return new AddressModel
            {
                Address = entity?.Address,
                SecondaryAddress = entity?.SecondaryAddress,
                City = entity?.City,
                State = entity?.State,
                ZipCode = entity?.ZipCode,
                ZipExtension = entity?.ZipExtension
            };
        }
        public static AddressModel FromBusinessEntity(GaragingAddress entity)
        {
            return new AddressModel
            {
                Address = entity?.Address,
                SecondaryAddress = entity?.SecondaryAddress,
                City = entity?.City,
                State = entity?.State,
                ZipCode = entity?.ZipCode
            };
        }

        /// <summary>
        /// The mailing overload is the only one that fills Country and ExpirationDate.
        /// </summary>
        public static AddressModel FromBusinessEntity(MailingAddress entity)
        {
            return new AddressModel
            {
                Address = entity?.Address,
                SecondaryAddress = entity?.SecondaryAddress,
                City = entity?.City,
                State = entity?.State,
                ZipCode = entity?.ZipCode,
                ZipExtension = entity?.ZipExtension,
                Country = entity?.Country,
                ExpirationDate = entity?.ExpirationDate
            };
        }
    }
}
