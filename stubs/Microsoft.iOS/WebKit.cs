// Stand-in for WebKit (Microsoft.iOS): a web view with its configuration, user scripts, script
// message handlers and navigation delegate, and the website data store with its records. Nothing
// is rendered; what is registered is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace WebKit
{
    public static class WKWebsiteDataType
    {
        public static NSString Cookies { get; } = new("WKWebsiteDataTypeCookies");
        public static NSString DiskCache { get; } = new("WKWebsiteDataTypeDiskCache");
        public static NSString IndexedDBDatabases { get; } = new("WKWebsiteDataTypeIndexedDBDatabases");
        public static NSString LocalStorage { get; } = new("WKWebsiteDataTypeLocalStorage");
        public static NSString MemoryCache { get; } = new("WKWebsiteDataTypeMemoryCache");
        public static NSString OfflineWebApplicationCache { get; } = new("WKWebsiteDataTypeOfflineWebApplicationCache");
        public static NSString SessionStorage { get; } = new("WKWebsiteDataTypeSessionStorage");
        public static NSString WebSQLDatabases { get; } = new("WKWebsiteDataTypeWebSQLDatabases");
    }

    public class WKWebsiteDataRecord : NSObject
    {
        public WKWebsiteDataRecord(string displayName, NSSet<NSString> dataTypes)
        {
            DisplayName = displayName;
            DataTypes = dataTypes;
        }

        public string DisplayName { get; }
        public NSSet<NSString> DataTypes { get; }
    }

    public class WKWebsiteDataStore : NSObject
    {
        public static WKWebsiteDataStore DefaultDataStore { get; } = new();
        public List<WKWebsiteDataRecord> Records { get; } = new();

        public void FetchDataRecordsOfTypes(NSSet<NSString> dataTypes, Action<NSArray> completionHandler)
        {
            WKWebsiteDataRecord[] found;
            lock (Records)
                found = Records.Where(r => r.DataTypes.Any(dataTypes.Contains)).ToArray();
            // The handler is called at once on the caller's thread; WebKit calls it later on the
            // main thread.
            completionHandler(new NSArray(found));
        }

        public void RemoveDataOfTypes(NSSet<NSString> dataTypes, WKWebsiteDataRecord[] records, Action completionHandler)
        {
            lock (Records)
                Records.RemoveAll(records.Contains);
            completionHandler();
        }
    }

    public enum WKUserScriptInjectionTime
    {
        AtDocumentStart = 0,
        AtDocumentEnd = 1,
    }

    public class WKUserScript : NSObject
    {
        public WKUserScript(NSString source, WKUserScriptInjectionTime injectionTime, bool isForMainFrameOnly)
        {
            Source = source;
            InjectionTime = injectionTime;
            IsForMainFrameOnly = isForMainFrameOnly;
        }

        public NSString Source { get; }
        public WKUserScriptInjectionTime InjectionTime { get; }
        public bool IsForMainFrameOnly { get; }
    }

    public class WKScriptMessage : NSObject
    {
        public WKScriptMessage(string name, NSObject body)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; }
        public NSObject Body { get; }
    }

    public interface IWKScriptMessageHandler
    {
        void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message);
    }

    public class WKUserContentController : NSObject
    {
        public List<WKUserScript> UserScripts { get; } = new();
        public Dictionary<string, IWKScriptMessageHandler> MessageHandlers { get; } = new();

        public void AddUserScript(WKUserScript userScript) => UserScripts.Add(userScript);
        /// <summary>
        /// A name already registered is overwritten here, where WebKit raises an exception when a
        /// handler name is reused.
        /// </summary>
        public void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name) => MessageHandlers[name] = scriptMessageHandler;
        public void RemoveScriptMessageHandler(string name) => MessageHandlers.Remove(name);
        public void RemoveAllUserScripts() => UserScripts.Clear();
    }

    public class WKWebViewConfiguration : NSObject
    {
        public WKUserContentController UserContentController { get; set; } = new();
    }

    public enum WKNavigationType
    {
        LinkActivated = 0,
        FormSubmitted = 1,
        BackForward = 2,
        Reload = 3,
        FormResubmitted = 4,
        Other = -1,
    }

    public enum WKNavigationActionPolicy
    {
        Cancel = 0,
        Allow = 1,
    }

    public class WKNavigation : NSObject { }

    public class WKNavigationAction : NSObject
    {
        public WKNavigationAction(NSUrlRequest request, WKNavigationType navigationType)
        {
            Request = request;
            NavigationType = navigationType;
        }

        public NSUrlRequest Request { get; }
        public WKNavigationType NavigationType { get; }
    }

    public class WKNavigationDelegate : NSObject
    {
        public virtual void DidFinishNavigation(WKWebView webView, WKNavigation navigation) { }
        public virtual void DecidePolicy(WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler) =>
            decisionHandler(WKNavigationActionPolicy.Allow);
    }

    public delegate void WKJavascriptEvaluationResult(NSObject result, NSError error);

    public class WKWebView : UIView
    {
        public WKWebViewConfiguration Configuration { get; } = new();
        public WKNavigationDelegate NavigationDelegate { get; set; }
        public UIScrollView ScrollView { get; } = new();
        public List<string> EvaluatedScripts { get; } = new();
        public NSUrl Url { get; private set; }

        /// <summary>The address is kept as the page shown; nothing is fetched.</summary>
        public void LoadRequest(NSUrlRequest request) => Url = request.Url;

        /// <summary>The script is kept (nothing runs it) and the handler is told it ran.</summary>
        public void EvaluateJavaScript(string javascript, WKJavascriptEvaluationResult completionHandler)
        {
            EvaluatedScripts.Add(javascript);
            completionHandler?.Invoke(null, null);
        }
    }
}
