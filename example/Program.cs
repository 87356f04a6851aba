// Starts LorraLia on the stand-in phone platform and prints the texts of the page it opens on.
using System;
using System.Linq;
using Phone;
using Xamarin.Forms;

PhonePlatform.Init();
var app = new LorraLia.App();
PhonePlatform.Start(app);

var home = PhonePlatform.CurrentPage;
Console.WriteLine(home.GetType().Name + ": " + home.Title);
foreach (var label in home.Descendants().OfType<Label>())
    Console.WriteLine(label.Text);
