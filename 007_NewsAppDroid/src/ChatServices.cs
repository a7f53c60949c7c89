/*
 * Connects the shared app to the Intercom chat SDK on Android and is registered with the
 * Xamarin.Forms dependency service as the IChatServices implementation. prefillMessage and
 * updateUserWithAttributes both read the stored profile and local request data, take the default
 * vehicle's details, substitute a fixed name and email when those are empty, and push the result
 * to Intercom as user attributes. prefillMessage then hides the activity indicator and, on two
 * chained one-second timers, opens the messenger, shows the chat launcher and asks the shared page
 * to navigate back via MessagingCenter. Every Intercom call runs only when both
 * App.Config.Chat_IsActive and ApplicationSettings.ChatIsActive are true.
 */
using System;
using Android.Content;
using Android.App;
using Android.Views;
using Xamarin.Forms;
using IO.Intercom.Android.Sdk;
using NewsApp;
using Newtonsoft.Json.Linq;
using Android.OS;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using ModernHttpClient;


using Newtonsoft.Json;
using NewsApp.Resources;
[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.ChatServices))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Holds no instance state; each method reads the shared App storage and configuration at the
    /// moment it is called.
    /// </summary>
    public class ChatServices : IChatServices
    {
        public static Config Config = NewsApp.Config.Load();
        public ChatServices()
        {
        }

        /// <summary>
        /// Shows or hides the floating chat button on MainActivity; when chat is switched off by
        /// either flag, the button keeps whatever visibility it already had.
        /// </summary>
        public void setLauncher(bool visible)
        {
            if (App.Config.Chat_IsActive && ApplicationSettings.ChatIsActive)
            {
                MainActivity activity = Xamarin.Forms.Forms.Context as MainActivity;

                if (visible == true)
                {
                    activity.chat_fab_View.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Invisible keeps the button's layout space, unlike Gone, so surrounding views
                    // do not shift when it is toggled.
                    activity.chat_fab_View.Visibility = ViewStates.Invisible;
                }
            }
        }

        /// <summary>
        /// The method finishes before the messenger opens: the timers below do that work later on
        /// the UI loop, so callers observe the result only through the MessagingCenter messages.
        /// </summary>
        public async void prefillMessage(string prefillText, string initialResponseText, string requesttype, string locationName, string carId = null, Dictionary<string, string> parameters = null, JObject javaParameterJson = null)
        {
            // A missing profile is replaced by an empty one so the attribute build below can still
            // run; that substitute is not written back to storage here.
            Profile profile = App.Storage.profileStorage.profile;

            if (profile == null)
            {
                profile = new Profile();
            }

            string first_name = profile.Firstname, last_name = profile.Name, company_name = profile.Company, email_address = profile.Email, phone_number = profile.Tel, street = profile.Street, zip_code = profile.Zipcode, city = profile.Town, country = profile.Country, carType = string.Empty, hu_date = profile.HuDate.ToString(), _manufacturer = string.Empty, _model = string.Empty, chassis_number = string.Empty, miles_age = string.Empty, license_plate = string.Empty, car_type_id = string.Empty;

            // With no vehicle list, a single placeholder marked as default is attached, so the
            // loop below always has a default vehicle to read from.
            if (profile.Vehicles == null)
            {
                var singleVehicle = new Vehicle();
                singleVehicle.CarId = 0;
                singleVehicle.Default = 1;
                List<Vehicle> listVehice = new List<Vehicle>();
                listVehice.Add(singleVehicle);
                profile.Vehicles = listVehice;
            }

            // Each vehicle with Default equal to 1 overwrites the fields, so if several are marked
            // default the last one in the list wins; with none marked, the vehicle fields stay
            // empty strings.
            foreach (var vehicle in profile.Vehicles)
            {
                if (vehicle.Default == 1)
                {
                    _manufacturer = vehicle.Carmanufacturer;
                    _model = vehicle.Carmodel;
                    chassis_number = vehicle.Chassisnumber;
                    miles_age = vehicle.MileAge;
                    license_plate = vehicle.Licenseplate;
                    car_type_id = vehicle.CarType;
                }
            }

            var locationId_existingCustomer = profile.LocationId;

            LocalData localData = App.Storage.localDataStorage.localData;

            string locationId_VehicleRequest = localData.LocationId_VehicleRequest, locationName_TestDrive = localData.LocationId_TestDrive, typeOfRequest = localData.RequestType, dateRequest = localData.DateRequestType, nameIntercom;

            // An empty first name gives the last name alone, otherwise both are joined by a space;
            // e.g. first name "X" with an empty last name gives "X ", which is kept, while two
            // empty names give "" and fall back below.
            if (first_name == string.Empty)
            {
                nameIntercom = last_name;
            }
            else
            {
                nameIntercom = first_name + " " + last_name;
            }

            // The single-space case arises when the first name is not the empty string yet both
            // parts are blank, such as a null first name with an empty last name.
            if (nameIntercom == string.Empty || nameIntercom == " ")
            {
                nameIntercom = "Unbekannt";
            }

            // Intercom receives a fixed placeholder address when the profile email is the empty
            // string; a null email does not match this check and passes through unchanged.
            if (email_address == string.Empty)
            {
                email_address = "unbekannt@beispiel.example";
            }



            // Keys are the attribute names written to the Intercom user; updateUserWithAttributes
            // builds the same set, so a key changed here must change there too or the two calls
            // will write different fields.
            var userAttributes = new Dictionary<string, Object>
            {
                {"email", email_address},
                {"name", nameIntercom},
                {"Standort", locationId_existingCustomer},
                {"Vorname", first_name},
                {"Nachname", last_name},
                {"Firma", company_name},
                {"Telefon", phone_number},
                {"Strasse", street},
                {"PLZ", zip_code},
                {"Ort", city},
                {"Land", country},
                {"Hersteller", _manufacturer},
                {"Autotyp", car_type_id},
                {"Marke", _model},
                {"Kennzeichen", license_plate},
                {"Fahrgestellnummer", chassis_number},
                {"HU/AU Datum", hu_date},
                {"Kilometerstand", miles_age},
                {"Standort_Probefahrt", locationName_TestDrive},
				{"Standort_Fahrzeug_Anfrage", locationId_VehicleRequest},
                {"Anfrage_Typ", typeOfRequest},
                {"TerminAnfrage_Typ", dateRequest},
            };

            if (App.Config.Chat_IsActive && ApplicationSettings.ChatIsActive)
            {
                Intercom.Client().UpdateUser(userAttributes);
            }

            string responseStr = "success";

            // The indicator is hidden before either outcome, and again inside the timer, so it is
            // gone whether the alert or the messenger follows.
            MessagingCenter.Send<Object>(this, "hideActivityIndicator");

            if (responseStr == "success")
            {
                // Attributes are only sent while chat is active; opening the messenger also
                // depends on chat being active.
                if (!App.Config.Chat_IsActive || !ApplicationSettings.ChatIsActive)
                {
                    // With chat off, an alert is shown instead and navigation back waits until the
                    // user taps OK.
                    AlertDialog.Builder builderAlert = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
                    builderAlert.SetTitle(ApplicationLanguage.Tip);
                    builderAlert.SetMessage(ApplicationLanguage.ThereWasAnError);
                    builderAlert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        MessagingCenter.Send<Object>(this, "navigateBack");
                    });
                    Dialog dialogAlert = builderAlert.Create();
                    dialogAlert.Show();
                    return;
                }

                // Each Device.StartTimer callback returns false, so it runs once: after one second
                // the messenger opens, and one second later the launcher is shown and the page is
                // asked to navigate back.
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                       {
                           MessagingCenter.Send<Object>(this, "hideActivityIndicator");
                           Intercom.Client().DisplayMessenger();
                           Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                           {
                               setLauncher(true);

                               MessagingCenter.Send<Object>(this, "navigateBack");

                               return false;
                           });
                           return false;

                       });
            }
            else
            {
                AlertDialog.Builder builderAlert = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
                builderAlert.SetTitle(ApplicationLanguage.Tip);
                builderAlert.SetMessage(ApplicationLanguage.ThereWasAnError);
                Dialog dialogAlert = builderAlert.Create();
                dialogAlert.Show();

            }

        }

        /// <summary>
        /// Refreshes the Intercom user from the current profile without opening any UI; it returns
        /// immediately while chat is off under either flag, so nothing is sent then.
        /// </summary>
        public void updateUserWithAttributes()
        {
            if (!App.Config.Chat_IsActive || !ApplicationSettings.ChatIsActive)
            {
                return;
            }

            Profile profile = App.Storage.profileStorage.profile;

            if (profile == null)
            {
                profile = new Profile();
            }

            string first_name = profile.Firstname, last_name = profile.Name, company_name = profile.Company, email_address = profile.Email, phone_number = profile.Tel, street = profile.Street, zip_code = profile.Zipcode, city = profile.Town, country = profile.Country, hu_date = profile.HuDate.ToString(), _manufacturer = string.Empty, _model = string.Empty, chassis_number = string.Empty, miles_age = string.Empty, license_plate = string.Empty, car_type_id = string.Empty;

            if (profile.Vehicles == null)
            {
                var singleVehicle = new Vehicle();
                singleVehicle.CarId = 0;
                singleVehicle.Default = 1;
                List<Vehicle> listVehice = new List<Vehicle>();
                listVehice.Add(singleVehicle);
                profile.Vehicles = listVehice;
            }

            foreach (var vehicle in profile.Vehicles)
            {
                if (vehicle.Default == 1)
                {
                    _manufacturer = vehicle.Carmanufacturer;
                    _model = vehicle.Carmodel;
                    chassis_number = vehicle.Chassisnumber;
                    miles_age = vehicle.MileAge;
                    license_plate = vehicle.Licenseplate;
                    car_type_id = vehicle.CarType;
                }
            }

            var locationId_existingCustomer = profile.LocationId;

            LocalData localData = App.Storage.localDataStorage.localData;

            string locationId_VehicleRequest = localData.LocationId_VehicleRequest;
            string locationName_TestDrive = localData.LocationId_TestDrive;
            string typeOfRequest = localData.RequestType;
            string dateRequest = localData.DateRequestType;
            string nameIntercom;

            if (first_name == string.Empty)
            {
                nameIntercom = last_name;
            }
            else
            {
                nameIntercom = first_name + " " + last_name;
            }

            if (nameIntercom == string.Empty || nameIntercom == " ")
            {
                nameIntercom = "Unbekannt";
            }

            if (email_address == string.Empty)
            {
                email_address = "unbekannt@beispiel.example";
            }

            // Same key set as in prefillMessage; keep the two lists in step.
            var userAttributes = new Dictionary<string, Object>
            {
                {"email", email_address},
                {"name", nameIntercom},
                {"Standort", locationId_existingCustomer},
                {"Vorname", first_name},
                {"Nachname", last_name},
                {"Firma", company_name},
                {"Telefon", phone_number},
                {"Strasse", street},
                {"PLZ", zip_code},
                {"Ort", city},
                {"Land", country},
                {"Hersteller", _manufacturer},
                {"Autotyp", car_type_id},
                {"Marke", _model},
                {"Kennzeichen", license_plate},
                {"Fahrgestellnummer", chassis_number},
                {"HU/AU Datum", hu_date},
                {"Kilometerstand", miles_age},
                {"Standort_Probefahrt", locationName_TestDrive},
				{"Standort_Fahrzeug_Anfrage", locationId_VehicleRequest},
                {"Anfrage_Typ", typeOfRequest},
                {"TerminAnfrage_Typ", dateRequest},
            };

            Intercom.Client().UpdateUser(userAttributes);
      }
    }
}
