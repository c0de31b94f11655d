/*
 * Builds the table of REST endpoint descriptions the app uses and publishes it through dependency
 * injection. Execute creates an empty RESTServiceModel, has PopulateSlotsRestModel fill its
 * restEndpointMap, wraps the model in a RESTServiceManager and binds that manager as a value.
 * PopulateSlotsRestModel builds each description from a name, a URL made from one of the current
 * environment's base URLs, a response type, a parser, a list of request variables and a request
 * method. It then registers each description under a string key, and some descriptions are
 * registered under more than one key. BuildRESTEndpointRequestVariableList assembles every
 * variable list, optionally starting with the common platform and version pair.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Web;
using Lanmefen.Logging;
using strange.extensions.command.impl;

using Slingshot.Rest;
using Slingshot.Core;

using calvetra.cascade.jackpot;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;
using calvetra.cascade.tournaments.entity;
using calvetra.velvet.auth;
using calvetra.velvet.store;

namespace Slingshot.Game
{
    /// <summary>
    /// Runs as a strange command; the injectionBinder used in Execute comes from the EventCommand
    /// base class.
    /// </summary>
    public class InitRestServiceCommand : EventCommand
    {
        public InitRestServiceCommand()
        {
        }

        /// <summary>
        /// Timeout value passed to every endpoint description except the save changelist one, which
        /// passes 30 instead.
        /// </summary>
        private const int _timeout = 15;

        public override void Execute()
        {
            // Create REST Service model for this app
            RESTServiceModel RESTModel = new RESTServiceModel();

            // The map is filled before the model is handed to the manager, so the manager is
            // constructed over the complete endpoint table.
            PopulateSlotsRestModel(RESTModel);

            RESTServiceManager RESTManager = new RESTServiceManager(RESTModel);

            // ToValue binds this existing instance, so classes that inject RESTServiceManager
            // after this command runs share this manager and its endpoint table.
            injectionBinder.Bind<RESTServiceManager>().ToValue(RESTManager);
        }

        /// <summary>
        /// Returns a new list on every call, so no two descriptions share a variable list. With
        /// addCommonVars the two common entries come first, then values in argument order: for
        /// example, true with a single synergyId variable yields device_platform, version,
        /// synergyId. Entries are not checked against each other, so a key passed in values that is
        /// also a common key appears twice.
        /// </summary>
        private List<RESTEndpointRequestVariable> BuildRESTEndpointRequestVariableList(bool addCommonVars, params RESTEndpointRequestVariable[] values)
        {
            List<RESTEndpointRequestVariable> list = new List<RESTEndpointRequestVariable>();

            if(addCommonVars)
            {
                list.Add(new RESTEndpointRequestVariable("device_platform", "x-velvet-platform", true, true));
                list.Add(new RESTEndpointRequestVariable("version", "x-velvet-version", true));
            }

            // An empty params array, as in BuildRESTEndpointRequestVariableList(false), adds
            // nothing, and with addCommonVars false the returned list is empty.
            for (int index = 0; index < values.Length; index++)
            {
                RESTEndpointRequestVariable variable = values[index];
                list.Add(variable);
            }

            return list;
        }

        /// <summary>
        /// All descriptions are built first, and the Add calls at the end give each one its lookup
        /// key.
        /// </summary>
        private void PopulateSlotsRestModel(RESTServiceModel model)
        {
            // Paths are appended to the base URLs by plain string concatenation, for example
            // serverUrl + "rest/bootstrap". The URLs are read once, when this method runs.
            string serverUrl = ServerEnvironment.currentEnvironment.serverUrl;
            // tntServerUrl is used only by the three tnt_oauth endpoints. The Google token request
            // has an absolute URL, and every other endpoint uses serverUrl.
            string tntServerUrl = ServerEnvironment.currentEnvironment.tntAuthUrl;
            

            // Bootstrap is decoded as a BootStrapConfig protobuf message. Its variables are the
            // common pair plus synergyId, three in all.
            RESTEndpointDescription bootStrapEndpointDescription = new RESTEndpointDescription("bootstrap_proto", serverUrl + "rest/bootstrap", typeof(BootStrapConfig), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("synergyId", "synergyId", false, false)
                ),true, 2, _timeout, RequestMethods.Get);

            // Text endpoints like this one pass null as the response type and rely on
            // PassthroughTextResponseParser. This one sends only the common variables.
            RESTEndpointDescription getConfigIndexEndpointDescription = new RESTEndpointDescription("config_index", serverUrl + "rest/configuration", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true), true, 2, _timeout, RequestMethods.Get);
            // The DLC endpoints skip the common list but add version under the same name the
            // common list uses. They send device_platform as platform instead, so they differ from
            // the common pair only in that second name.
            RESTEndpointDescription getDlcDescription = new RESTEndpointDescription("dlc_index", serverUrl + "rest/dlc", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false,
                new RESTEndpointRequestVariable("version", "x-velvet-version", true),
                new RESTEndpointRequestVariable("device_platform","platform",false)), true, 2, _timeout, RequestMethods.Get);

            // Same variables, parser and method as dlc_index; only the name and the rest/dlc/index
            // path differ.
            RESTEndpointDescription getDlcVersionDescription = new RESTEndpointDescription("dlc_version", serverUrl + "rest/dlc/index", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false,
                new RESTEndpointRequestVariable("version", "x-velvet-version", true),
                new RESTEndpointRequestVariable("device_platform", "platform",false)), true, 2, _timeout, RequestMethods.Get);

            // The identity lookup sends no common variables and six of its own. It passes 0 where
            // the bootstrap, config and DLC endpoints pass 2.
            RESTEndpointDescription synergyIdDescription = new RESTEndpointDescription("synergyId", serverUrl + "rest/synergy/identity", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false,
                new RESTEndpointRequestVariable("version", "x-velvet-version", true),
                new RESTEndpointRequestVariable("device_platform", "platform",false),
                new RESTEndpointRequestVariable("device_region", "device_region", false),
                new RESTEndpointRequestVariable("androidId", "android_id", false, true),
                new RESTEndpointRequestVariable("macHash", "macHash", false, true),
                new RESTEndpointRequestVariable("idfv", "idfv", false, true)
                ),true, 0, _timeout, RequestMethods.Get);

            // Anonymous token request against tntServerUrl. The anonymousSecret variable is listed
            // first, followed by version and device_platform as in the DLC endpoints.
            RESTEndpointDescription oAuthAnonDescription = new RESTEndpointDescription("tnt_oauth_anon", tntServerUrl + "rest/oauth/anonymous/cascade", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false,
                new RESTEndpointRequestVariable("anonymousSecret", "tnt-secret-token", true, true),
                new RESTEndpointRequestVariable("version", "x-velvet-version", true),
                new RESTEndpointRequestVariable("device_platform", "platform",false)),
                true, 0, _timeout, RequestMethods.Get);

            // The two social tnt_oauth endpoints declare typeof(String) as their response type but
            // still use the pass-through text parser. Neither sends any variables.
            RESTEndpointDescription oAuthGoogleEndpointDescription = new RESTEndpointDescription("tnt_oauth_google", tntServerUrl + "rest/oauth/googleplus/", typeof(String), typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false), true, 0, _timeout, RequestMethods.Get);
            RESTEndpointDescription oAuthFacebookEndpointDescription = new RESTEndpointDescription("tnt_oauth_facebook", tntServerUrl + "rest/oauth/facebook/", typeof(String), typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false), true, 0, _timeout, RequestMethods.Get);

            // create_link and get_link are POSTs that send only the common variables. Their v2
            // counterparts each add one more variable after the common pair.
            RESTEndpointDescription createLinkEndpointDescription = new RESTEndpointDescription("create_link", serverUrl + "rest/link/", typeof(String), typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true), true, 0, _timeout, RequestMethods.Post);
            // The v2 link creation adds externalId after the common pair and keeps the same parser
            // and method as create_link.
            RESTEndpointDescription createTntLinkEndpointDescription = new RESTEndpointDescription("create_tnt_link", serverUrl + "/rest/link/v2/", typeof(String), typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("externalId", "externalId", false, false))
                , true, 0, _timeout, RequestMethods.Post);

            // Link lookups are POSTs whose responses decode as AccountLinkDefinitions through the
            // protobuf parser. The v2 lookup adds access_token.
            RESTEndpointDescription getLinkEndpointDescription = new RESTEndpointDescription("get_link", serverUrl + "rest/link/get/", typeof(AccountLinkDefinitions), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true), true, 0, _timeout, RequestMethods.Post);
            RESTEndpointDescription getTntLinkEndpointDescription = new RESTEndpointDescription("get_tnt_link", serverUrl + "rest/link/v2/get/", typeof(AccountLinkDefinitions), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("access_token", "access_token", false, false))
                ,true, 0, _timeout, RequestMethods.Post);

            // The only endpoint outside the environment's servers: its URL is absolute, it lists
            // no variables, and it passes false where most endpoints pass true.
            RESTEndpointDescription getGoogleAuthTokenEndpointDescription = new RESTEndpointDescription("get_auth_token", "https://www.googleapis.com/oauth2/v4/token", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(false)
                ,false, 0, _timeout, RequestMethods.Post);

            // Authorize posts the common pair plus nine device and install variables, eleven
            // entries in all, and decodes an AuthResponse. Each extra variable passes true for
            // both trailing arguments.
            RESTEndpointDescription authorizeEndpointDescription = new RESTEndpointDescription("authorize_proto", serverUrl + "rest/auth/auth", typeof(AuthResponse), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("eaDeviceId", "x-velvet-ea-device-id", true, true), 
                new RESTEndpointRequestVariable("synergyId", "x-velvet-synergy-id", true, true),
                new RESTEndpointRequestVariable("anon_synergyId", "anon-synergy-id", true, true),
                new RESTEndpointRequestVariable("isFreshInstall", "freshInstall", true, true),
                new RESTEndpointRequestVariable("device_region", "x-velvet-device-region", true, true),
                new RESTEndpointRequestVariable("androidId", "androidId", true, true),
                new RESTEndpointRequestVariable("advertiserID", "advertiserID", true, true),
                new RESTEndpointRequestVariable("vendorId", "vendorId", true, true),
                new RESTEndpointRequestVariable("language", "language", true, true)
                ),true, 0, _timeout, RequestMethods.Post);

            // This description is registered under two keys below, so any change here also affects
            // the tournament history key.
            RESTEndpointDescription getPlayerStatsEndpointDescription = new RESTEndpointDescription("get_player_stats_proto", serverUrl + "rest/playerstats/get", typeof(PlayerStats), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true), true, 0, _timeout, RequestMethods.Get);

            // Boosters and promotions decode into their own config messages and pass false where
            // most endpoints pass true.
            RESTEndpointDescription getBoostersEndpointDescription = new RESTEndpointDescription("get_boosters", serverUrl + "rest/boosters/get", typeof(BoostersConfig), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true), false, 0, _timeout, RequestMethods.Get);
            RESTEndpointDescription getPromotionsEndpointDescription = new RESTEndpointDescription("get_promotions", serverUrl + "rest/promotions/get", typeof(PromotionsConfig), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true), false, 0, _timeout, RequestMethods.Get);

            // Save is the only endpoint given 30 instead of _timeout. With the common pair its
            // list has six entries: device_platform appears under the common name and under
            // platform, and version appears twice. Its response decodes as Jackpots.
            RESTEndpointDescription saveEndpointDescription = new RESTEndpointDescription("save_change", serverUrl + "rest/save", typeof(Jackpots), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("device_platform", "platform", false, true),
                new RESTEndpointRequestVariable("version", "x-velvet-version", true), 
                new RESTEndpointRequestVariable("facebookId", "x-velvet-fbid", true),
				new RESTEndpointRequestVariable("changelist", "changelist", false)),
                false, 0, 30, RequestMethods.Post);

            // Unlike config_index, this path ends in a slash, and it adds a resource variable
            // after the common pair.
            RESTEndpointDescription getConfigurationEndpointDescription = new RESTEndpointDescription("get_configuration", serverUrl + "rest/configuration/", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true, new RESTEndpointRequestVariable("resource", "resource", false, true)), true, 2, _timeout, RequestMethods.Get);

            // Purchase and unpack are both GET requests that decode a RewardList. Unpack adds
            // invoiceId after itemId, and its description serves two keys below.
            RESTEndpointDescription GatchaPackPurchaseEndpointDescription = new RESTEndpointDescription("purchase_gatcha_pack", serverUrl + "rest/boosters/purchase", typeof(RewardList), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true, new RESTEndpointRequestVariable("itemId", "itemId", false, true)), true, 2, _timeout, RequestMethods.Get);
            RESTEndpointDescription GatchaPackResultEndpointDescription = new RESTEndpointDescription("unpack_boosters", serverUrl + "rest/boosters/unpack", typeof(RewardList), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("itemId", "itemId", false, true),
                new RESTEndpointRequestVariable("invoiceId", "invoiceId", false, true)), true, 2, _timeout, RequestMethods.Get);

            // The store catalog adds sessionToken after the common pair. It is the only endpoint
            // passing 3 in the slot where all others pass 0 or 2.
            RESTEndpointDescription storesEndpointDescription = new RESTEndpointDescription("getStoreCatalog", serverUrl + "rest/catalog/v2", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true, new RESTEndpointRequestVariable("sessionToken", "x-velvet-session", true)), true, 3, _timeout, RequestMethods.Get);

            // Analytics posts the changes variable after the common pair and keeps the response as
            // plain text.
            RESTEndpointDescription analyticsEndpointDescription = new RESTEndpointDescription("analytics_change", serverUrl + "rest/analytics/log", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("changes", "changes", false)),
                true, 2, _timeout, RequestMethods.Post);

            // Both tournament endpoints decode Tournaments; the user variant adds slotMachineId
            // before playerLevel.
            RESTEndpointDescription tournamentsAll = new RESTEndpointDescription("tournaments_all", serverUrl + "rest/tournaments/all", typeof(Tournaments), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("playerLevel", "playerLevel", false)),
                true, 2, _timeout, RequestMethods.Get);

            RESTEndpointDescription tournamentsUser = new RESTEndpointDescription("tournaments_user", serverUrl + "rest/tournaments/user", typeof(Tournaments), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true, 
                new RESTEndpointRequestVariable("slotMachineId", "slotMachineId", false), 
                new RESTEndpointRequestVariable("playerLevel", "playerLevel", false)), 
                true, 2, _timeout, RequestMethods.Get);

            // Receipt verification posts eight purchase variables after the common pair, ten in
            // all, and decodes a RewardList. The same description is registered under both the
            // normal and the pending receipt keys.
            RESTEndpointDescription verifyReceiptEndpointDescription = new RESTEndpointDescription("verifyReceipt", serverUrl + "rest/receipt", typeof(RewardList), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("receipt", "receipt", false),
                new RESTEndpointRequestVariable("platform", "platform", false),
                new RESTEndpointRequestVariable("deviceRegion", "device_region", false),
                new RESTEndpointRequestVariable("currencyCode", "currency_code", false, true),
                new RESTEndpointRequestVariable("amount", "amount", false, true),
                new RESTEndpointRequestVariable("purchaseType", "purchase_type", false),
                new RESTEndpointRequestVariable("invoiceId", "invoice_id", false),
                new RESTEndpointRequestVariable("productId", "product_id", false)),
                false, 0, _timeout, RequestMethods.Post);

            // Push notification sends only the common variables as a POST and keeps the response
            // as text.
            RESTEndpointDescription pushNotificationEndpointDescription = new RESTEndpointDescription("sendPushNotification", serverUrl + "rest/push-notification/push", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true),
                true, 2, _timeout, RequestMethods.Post);

            // Lobby decodes the Config type imported from the lobbyv2 namespace and adds platform
            // after the common pair.
            RESTEndpointDescription lobbyEndpointDescription = new RESTEndpointDescription("lobbyConfig", serverUrl + "rest/lobby/v2/config", typeof(Config), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("platform", "platform", false)), 
                true, 2, _timeout, RequestMethods.Get);

            // Session is a GET with only the common variables and a text response.
            RESTEndpointDescription sessionEndpointDescription = new RESTEndpointDescription("session", serverUrl + "rest/session", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true), true, 2, _timeout, RequestMethods.Get);

            // Version check is a POST that sends platform and version as variables of their own
            // alongside the common pair.
            RESTEndpointDescription getVersionCheckConfigDescription = new RESTEndpointDescription("version_check", serverUrl + "rest/version", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("platform", "platform", false),
                new RESTEndpointRequestVariable("version", "version", false)),
                true, 2, _timeout, RequestMethods.Post);

            // The jackpot list and the by-id lookup both decode Jackpots. The list takes
            // playerLevel, and the lookup takes jackpotId.
            RESTEndpointDescription allJackpotsEndpointDescription = new RESTEndpointDescription("jackpots_all", serverUrl + "rest/jackpots/all", typeof(Jackpots), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("playerLevel", "playerLevel", false)), 
                true, 2, _timeout, RequestMethods.Get);

            // Posts a jackpotId and returns plain text, passing 0 where the other jackpot
            // endpoints pass 2.
            RESTEndpointDescription makeMeWinJackpotEndpointDescription = new RESTEndpointDescription("jackpots_cheat_end_and_make_me_winner", serverUrl + "rest/jackpots/cheat/iwin", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("jackpotId", "jackpotId", false)), true, 0, _timeout, RequestMethods.Post);

            RESTEndpointDescription jackpotByIdEndpointDescription = new RESTEndpointDescription("jackpot_by_id", serverUrl + "rest/jackpots/id", typeof(Jackpots), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("jackpotId", "jackpotId", false)),
                true, 2, _timeout, RequestMethods.Get);

            // MSafe is written with its full namespace because that namespace is not among the
            // using directives.
            RESTEndpointDescription getSafeConfigDescription = new RESTEndpointDescription("MSafeConfig", serverUrl + "rest/playerstats/msafe", typeof(calvetra.cascade.msafe.MSafe), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true)
                ,true, 0, _timeout, RequestMethods.Get);

            // IPN config decodes IncentivisedPNConfig, adds platform, and passes false where most
            // endpoints pass true.
            RESTEndpointDescription ipnConfigDescription = new RESTEndpointDescription("IPNConfig", serverUrl + "rest/ipn/config", typeof(IncentivisedPNConfig), typeof(ProtobufResponseParser), BuildRESTEndpointRequestVariableList(true,
                new RESTEndpointRequestVariable("platform", "platform", false)),
                false, 0, _timeout, RequestMethods.Get);

            // Error logs are posted with only the common variables, and the response is kept as
            // text.
            RESTEndpointDescription reportError = new RESTEndpointDescription("Logs", serverUrl + "rest/logs", null, typeof(PassthroughTextResponseParser), BuildRESTEndpointRequestVariableList(true), false, 0, _timeout, RequestMethods.Post);

            // A description may be added under more than one key, as happens below for player
            // stats, gatcha unpacking and receipt verification.
            model.restEndpointMap.Add("RequestBootstrapCommand_BOOTSTRAP", bootStrapEndpointDescription);

            model.restEndpointMap.Add("GetConfigIndexCommand", getConfigIndexEndpointDescription);
            model.restEndpointMap.Add("DlcIndex", getDlcDescription);
            model.restEndpointMap.Add("DlcVersion", getDlcVersionDescription);

            model.restEndpointMap.Add("GetSynergyId_Command", synergyIdDescription);

            model.restEndpointMap.Add("TnTOAuth", oAuthAnonDescription);
            model.restEndpointMap.Add("TnTOAuthGoogle", oAuthGoogleEndpointDescription);
            model.restEndpointMap.Add("TnTFacebookOAuth", oAuthFacebookEndpointDescription);

            model.restEndpointMap.Add("CreateLink", createLinkEndpointDescription);
            model.restEndpointMap.Add("CreateTntLink", createTntLinkEndpointDescription);
            model.restEndpointMap.Add("GetLink", getLinkEndpointDescription);
            model.restEndpointMap.Add("GetTntLink", getTntLinkEndpointDescription);

            model.restEndpointMap.Add("Authorize", authorizeEndpointDescription);

            model.restEndpointMap.Add("GetPlayerStats", getPlayerStatsEndpointDescription);

            model.restEndpointMap.Add("RequestPromotionsConfigCommand", getPromotionsEndpointDescription);
            // The key is RequestBoostersConfigCommand.GET_BOOSTERS rather than a literal, so
            // changing that constant moves the boosters endpoint to the new key.
            model.restEndpointMap.Add(RequestBoostersConfigCommand.GET_BOOSTERS, getBoostersEndpointDescription);

            model.restEndpointMap.Add("SaveChangelist", saveEndpointDescription);

            model.restEndpointMap.Add("GetConfiguration", getConfigurationEndpointDescription);

            model.restEndpointMap.Add("PURCHASE_GATCHA_PACK", GatchaPackPurchaseEndpointDescription);
            model.restEndpointMap.Add("RequestBoostersPackResultCommand", GatchaPackResultEndpointDescription);
            model.restEndpointMap.Add ("UnclaimedGatchaPackUnpackCommand", GatchaPackResultEndpointDescription);

            model.restEndpointMap.Add("getStoreCatalog", storesEndpointDescription);

            model.restEndpointMap.Add("AnalyticsChange", analyticsEndpointDescription);

            model.restEndpointMap.Add("RestServiceCommandEvent_Tournaments_all", tournamentsAll);
            model.restEndpointMap.Add("RestServiceCommandEvent_Tournaments_user", tournamentsUser);
            // Tournament history reuses the player stats description, so this key gets the same
            // URL and PlayerStats parsing as GetPlayerStats.
            model.restEndpointMap.Add("RestServiceCommandEvent_Tournaments_History_via_playerStats", getPlayerStatsEndpointDescription); // history

            model.restEndpointMap.Add("RestServiceCommandEvent_VerfiyReceipt", verifyReceiptEndpointDescription);
            model.restEndpointMap.Add("RestServiceCommandEvent_VerifyPendingReceipt", verifyReceiptEndpointDescription);

            model.restEndpointMap.Add("Send_PushNotification", pushNotificationEndpointDescription);

            model.restEndpointMap.Add("RestServiceCommandEvent_GetLobby", lobbyEndpointDescription);

            model.restEndpointMap.Add("Session", sessionEndpointDescription);

            model.restEndpointMap.Add("VersionCheckCommand_VersionCheck", getVersionCheckConfigDescription);

            model.restEndpointMap.Add("GetGoogleAuthToken", getGoogleAuthTokenEndpointDescription);

            model.restEndpointMap.Add("RestServiceCommandEvent_Jackpot_by_ID", jackpotByIdEndpointDescription);
            model.restEndpointMap.Add("RestServiceCommandEvent_Jackpots_all", allJackpotsEndpointDescription);
            model.restEndpointMap.Add("RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner", makeMeWinJackpotEndpointDescription);

            model.restEndpointMap.Add("RestServiceCommandEvent_GetSafeConfig", getSafeConfigDescription);

            model.restEndpointMap.Add("RestServiceCommandEvent_GetIPNConfig", ipnConfigDescription);

            model.restEndpointMap.Add("ReportError", reportError);
        }
    }
}
