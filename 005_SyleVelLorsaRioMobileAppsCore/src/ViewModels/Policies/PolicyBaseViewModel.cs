/*
 * Wraps vehicle and driver models with a position number for display in lists. The vehicle wrapper
 * builds two labels from that number and the model's full name. Both labels read Model, so Model
 * must be set before either label is read.
 */
using System;
using System.Resources;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel.Communication;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies
{
    public class IndexedVehicleModel
    {
        public bool IsCVPolicy { get; set; }
        public int Index { get; set; }

        public IndexedVehicleModel(bool isCVPolicy) => IsCVPolicy = isCVPolicy;

        public string NameIndex { get => $"Vehicle #{Index} {Model.FullName}"; }

        /// <summary>
        /// Name carries the prefix only when IsCVPolicy is true: Index 2 with FullName "X" gives
        /// "Vehicle #2 X", and otherwise just "X". NameIndex always has the prefix.
        /// </summary>
        public string Name
        {
            get
            {
                if (IsCVPolicy)
                {
                    return $"Vehicle #{Index} {Model.FullName}";
                }
                else
                {
                    return Model.FullName;
                }
            }
        }

        public VehicleModel Model { get; set; }
    }

    public class IndexedDriverModel
    {
        public int Index { get; set; }
        public DriverModel Model { get; set; }
    }
}
