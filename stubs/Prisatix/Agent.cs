// Stand-in for the Prisatix.MAUI monitoring agent: once started it is the IPrisatix that
// DependencyService hands out, and it keeps the user, privacy options and user actions it is
// given (an action measures from EnterAction to LeaveAction). Nothing is sent.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Maui.Controls;

namespace Prisatix.MAUI
{
    public enum DataCollectionLevel
    {
        Off = 0,
        Performance = 1,
        UserBehavior = 2,
    }

    public class UserPrivacyOptions
    {
        public UserPrivacyOptions(DataCollectionLevel dataCollectionLevel, bool crashReportingOptedIn)
        {
            DataCollectionLevel = dataCollectionLevel;
            CrashReportingOptedIn = crashReportingOptedIn;
        }

        public DataCollectionLevel DataCollectionLevel { get; }
        public bool CrashReportingOptedIn { get; }
    }

    public interface IRootAction
    {
        void LeaveAction();
    }

    public interface IPrisatix
    {
        IRootAction EnterAction(string actionName);
        void IdentifyUser(string user);
        void ApplyUserPrivacyOptions(UserPrivacyOptions userPrivacyOptions);
    }

    public class Agent : IPrisatix
    {
        public static Agent Instance { get; } = new();

        public string User { get; private set; }
        public UserPrivacyOptions PrivacyOptions { get; private set; }
        public List<(string Name, TimeSpan Duration)> Actions { get; } = new();

        public void Start() => DependencyService.RegisterSingleton<IPrisatix>(this);

        public IRootAction EnterAction(string actionName) => new RootAction(this, actionName);
        public void IdentifyUser(string user) => User = user;
        public void ApplyUserPrivacyOptions(UserPrivacyOptions userPrivacyOptions) => PrivacyOptions = userPrivacyOptions;

        sealed class RootAction : IRootAction
        {
            readonly Agent _agent;
            readonly string _name;
            readonly Stopwatch _watch = Stopwatch.StartNew();

            public RootAction(Agent agent, string name)
            {
                _agent = agent;
                _name = name;
            }

            public void LeaveAction()
            {
                lock (_agent.Actions)
                    _agent.Actions.Add((_name, _watch.Elapsed));
            }
        }
    }
}
