/*
 * Collects per-URL timings in milliseconds for web page loads, from a shared stopwatch and from
 * the page's own performance timing JSON. Start and End run the stopwatch. Measure records the
 * current elapsed time as a pending start for a URL and measure name, and Measured turns that
 * start into a finished duration and drops the pending entry. MeasureJSPerformanceTiming parses
 * the result of c_jsPerformanceTimingQuery and stores three durations relative to navigationStart.
 * The stopwatch object is also the lock around every update, and ToString renders the finished
 * measures as one line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Syrovex.NewsApp.Util
{
	public class CWebViewTimeMeasurement
	{
		private Stopwatch m_oStopwatch = new Stopwatch();
		/// <summary>
		/// Finished durations, keyed by URL and then by measure name; each pair can be stored only
		/// once.
		/// </summary>
		private Dictionary<string, Dictionary<string, long>> m_oMeasurement = new Dictionary<string, Dictionary<string, long>>();
		/// <summary>
		/// Pending starts, holding the stopwatch's elapsed milliseconds at Measure time, removed
		/// once Measured completes them.
		/// </summary>
		private Dictionary<string, Dictionary<string, long>> m_oCurrentRunningMeasurements = new Dictionary<string, Dictionary<string, long>>();
		private long m_nFinishedDuration;

		public const string c_jsPerformanceTimingQuery = "JSON.stringify(window.performance.timing)";

		private void PrepareMeasurementEntryForUrl(ref Dictionary<string, Dictionary<string, long>> oMeasurement, string strUrl)
		{
			if(!oMeasurement.ContainsKey(strUrl))
			{
				oMeasurement.Add(strUrl, new Dictionary<string, long>());
			}		
		}

		private void AddMeasureForUrl(ref Dictionary<string, Dictionary<string, long>> oMeasurement, string strUrl, string strMeasure, long nDuration)
		{
			if(!oMeasurement.ContainsKey(strUrl))
			{
				PrepareMeasurementEntryForUrl(ref oMeasurement, strUrl);
			}

			Dictionary<string, long> oMeasurementSet = oMeasurement[strUrl];
			// A second add for the same URL and measure throws, so calling Measure twice without
			// Measured in between fails.
			if(!oMeasurementSet.ContainsKey(strMeasure))
			{
				oMeasurementSet.Add(strMeasure, nDuration);	
			}
			else
			{
				throw new Exception($"Measure {strMeasure} already tracked for {strUrl}.");
			}
		}

		private void RemoveMeasureFromUrl(ref Dictionary<string, Dictionary<string, long>> oMeasurement, string strUrl, string strMeasure)
		{
			if(oMeasurement.ContainsKey(strUrl))
			{
				Dictionary<string, long> oMeasurementSet = oMeasurement[strUrl];
				if(oMeasurementSet.ContainsKey(strMeasure))
				{
					oMeasurementSet.Remove(strMeasure);

					// Removing the last pending measure also removes the URL key, so Measured then
					// reports that URL as having no measures at all.
					if(oMeasurementSet.Count == 0)
					{
						oMeasurement.Remove(strUrl);
					}
				}
			}
		}

		public void Start()
		{
			lock(m_oStopwatch)
			{
				m_oStopwatch.Start();
			}
		}

		public void End()
		{
			lock(m_oStopwatch)
			{
				m_oStopwatch.Stop();
				m_nFinishedDuration = m_oStopwatch.ElapsedMilliseconds;		//just in case someone keeps calling End() and wants this value again
				// Resetting after reading sets elapsed time back to zero, so the next Start counts
				// from 0 instead of continuing.
				m_oStopwatch.Reset();
			}
		}

		public void Reset()
		{
			lock(m_oStopwatch)
			{
				// Stops the stopwatch, zeroes it and discards both finished and pending measures.
				m_oStopwatch.Reset();
				m_oMeasurement.Clear();
				m_oCurrentRunningMeasurements.Clear();
			}
		}

		public void Measure(string strUrl, string strMeasure)
		{
			lock(m_oStopwatch)
			{
				AddMeasureForUrl(ref m_oCurrentRunningMeasurements, strUrl, strMeasure, m_oStopwatch.ElapsedMilliseconds);
			}
		}

		public void Measured(string strUrl, string strMeasure)
		{
			lock(m_oStopwatch)
			{
				//get start of measure
				if(m_oCurrentRunningMeasurements.ContainsKey(strUrl))
				{
					Dictionary<string, long> oMeasurementSet = m_oCurrentRunningMeasurements[strUrl];
					if(oMeasurementSet.ContainsKey(strMeasure))
					{
					long nStartDuration = oMeasurementSet[strMeasure];

						// The duration is elapsed time now minus the stored start, e.g. a start at
						// 1200 completed at 1850 stores 650. The pending entry is removed only
						// after this add succeeds, so a duplicate throws and leaves it pending.
						AddMeasureForUrl(ref m_oMeasurement, strUrl, strMeasure, m_oStopwatch.ElapsedMilliseconds - nStartDuration);	
						RemoveMeasureFromUrl(ref m_oCurrentRunningMeasurements, strUrl, strMeasure);
					}
					else
					{
						throw new Exception($"Measure {strMeasure} not found for {strUrl}. Forgot to call Measure()?");
					}
				}
				else
				{
					throw new Exception($"No measures for " + strUrl + " found. Forgot to call Measure()?");
				}
			}
		}

		public void MeasureJSPerformanceTiming(string strUrl, string strJSON)
		{
			try
			{
				JObject rObject = JObject.Parse(strJSON);
				long	nNavigationStart = (long)rObject["navigationStart"];
				// Each value is made relative to navigationStart, e.g. navigationStart 1000 and
				// loadEventEnd 3400 give 2400.
				long	nTotalPageLoading = (long)rObject["loadEventEnd"] - nNavigationStart;
				long	nDomComplete = (long)rObject["domComplete"] - nNavigationStart;
				long	nDomInteractive = (long)rObject["domInteractive"] - nNavigationStart;

				lock(m_oStopwatch)
				{
					AddMeasureForUrl(ref m_oMeasurement, strUrl, "JS_TotalPageLoading", nTotalPageLoading);
					AddMeasureForUrl(ref m_oMeasurement, strUrl, "JS_DomComplete", nDomComplete);
					AddMeasureForUrl(ref m_oMeasurement, strUrl, "JS_DomInteractive", nDomInteractive);
				}
			}
			catch(Exception rEx)
			{
				// Parse errors, missing fields and duplicate measures are caught and logged here
				// rather than thrown to the caller; measures added before a failure stay stored.
				CNewsTool.WriteLine(rEx.ToString(), false, "MeasureJSPerformanceTiming");
			}
		}

		public override string ToString()
		{
		StringBuilder oStringBuilder = new StringBuilder();
	
			oStringBuilder.Append("=== WebViewTimeMeasurement === ");

			// Produces output like "=== WebViewTimeMeasurement === url,m1: 650,m2: 30;===", with
			// one semicolon-ended group per URL; pending measures are not shown.
			foreach(string strUrl in m_oMeasurement.Keys)
			{
				oStringBuilder.Append(strUrl);
				foreach(string strMeasure in m_oMeasurement[strUrl].Keys)
				{
					oStringBuilder.Append(",");
					oStringBuilder.Append($"{strMeasure}: {m_oMeasurement[strUrl][strMeasure]}");
				}

				oStringBuilder.Append(";");
			}

			oStringBuilder.Append("===");

			return oStringBuilder.ToString();
		}
	}
}
