/*
 * Forwards analytics events to a list of back-end implementations. The constructor stores its
 * services and calls Enable. Enable adds a CFIAnalytics back end when configuration does not
 * require app tracking permission, or when that permission has been granted. Disable turns each
 * back end off and empties the list, so StoryViewed then forwards to nothing.
 */
using System.Collections.Generic;

using Syrovex.NewsApp;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
	public class CAnalyticsService : IAnalyticsService, IMvvmService, IAnalytics
	{
		private IRequestService m_oRequestService;
		private IDataService m_oDataService;
		private IConfiguration m_oConfiguration;

		/// <summary>
		/// Back ends that receive forwarded events; it stays empty when Enable's permission check
		/// fails, and Disable empties it again.
		/// </summary>
		private List<IAnalytics> m_oImplementations = new List<IAnalytics>();

		public CAnalyticsService(IRequestService oRequestService, IDataService oDataService, IConfiguration oConfiguration)
		{
			m_oRequestService = oRequestService;
			m_oDataService = oDataService;
			m_oConfiguration = oConfiguration;

			Enable();
		}

		public void Enable()
		{
			CSettings oSettings = m_oDataService.LoadFirst<CSettings>();

			//https://support.google.com/firebase/answer/9791675?hl=en
			bool bAppTrackingPermissionRequired = m_oConfiguration.Infrastructure.AnalyticsIntegrationRequiresAppTrackingPermission;
			bool bAppTrackingPermissionGranted = false;
			// The permission check runs only when configuration asks for it; otherwise the granted
			// flag stays false and the condition below passes through the not-required branch.
			if(bAppTrackingPermissionRequired)
			{
				bAppTrackingPermissionGranted = CTrackingPermissionTool.IsTrackingPermissionGranted();
			}

			if(!bAppTrackingPermissionRequired || bAppTrackingPermissionGranted)
			{
				InitFIAnalytics();
			}
		}

		public void Disable()
		{
			m_oImplementations.ForEach((oImplementation, nIndex) => 
			{
				oImplementation.Disable();
			});
			// Clearing after disabling means later StoryViewed calls reach no back end until
			// Enable runs again.
			m_oImplementations.Clear();
		}

		public void StoryViewed(CStory oStory, CIssue oIssue = null)
		{
			// A null story is dropped before any back end sees it, while a null issue is passed on
			// as it is.
			if(oStory == null)
			{
				return;
			}

			//forward
			m_oImplementations.ForEach((oImplementation, nIndex) => 
			{
				oImplementation.StoryViewed(oStory, oIssue);
			});
		}

		/// <summary>
		/// The back ends keep no user of their own, so signing out stops nothing here.
		/// </summary>
		public void SignOut(CLogin oLogin)
		{
		}

		private void InitFIAnalytics()
		{
			CFIAnalytics oFIAnalytics = new CFIAnalytics(m_oRequestService, m_oDataService);
			m_oImplementations.Add(oFIAnalytics);
		}
	}
}
