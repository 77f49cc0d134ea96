// The data layer as a back end uses it, on the SQLite stand-in: a project with its default player
// texts and postcard and a tour, the texts in one language, the tour's length, and a clone of the
// project in a second master.
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using Database;
using Database.Helper;
using Exchange.Export;
using Stubs.Sqlite;

if (args.Length != 2)
{
    Console.WriteLine("usage: dotnet run --project example -- <folder> <language>");
    return 1;
}

var folder = Path.GetFullPath(args[0]);
var language = args[1];
Directory.CreateDirectory(folder);
DbConfiguration.SetConfiguration(new SqliteConfiguration(folder));

int projectId;
int cloneMasterId;
using (var db = new TalvevoDb())
{
    var master = db.TblProjectsMasters.Add(new TblProjectMaster { Name = "Lake tours" });
    var cloneMaster = db.TblProjectsMasters.Add(new TblProjectMaster { Name = "Lake tours, copy" });
    var project = db.TblProjects.Add(new TblProject
    {
        Description = "Lakeside",
        ProjectMaster = master,
        LanguagesForProject = "de;en",
        DefaultTourManagerLanguage = "en",
        Project = new ExProject(),
        ProjectColors = new ExProjectColors(),
        AvailibleMapModes = new ExProjectAvailibleMapModes { Map = true },
        Social = new ExProjectSocial()
    });
    // The texts belong to the project and the project points at them, so the project is saved
    // first.
    db.SaveChanges();

    project.PlayerStaticsText = DbLanguage.GetDefaultStaticText(project);
    project.PostCardSettings = DbLanguage.GetDefaultPostcard(project);
    var tour = db.TblTours.Add(new TblTour { TblProject = project, Description = "Shore walk", TourData = new ExTour() });
    foreach (var (lat, lon) in new[] { (47.3769, 8.5417), (47.3667, 8.5500), (47.3550, 8.5600) })
        tour.TblTourPoints.Add(new TblCoordinates { Vector = new ExVector { Lat = lat, Lon = lon } });
    db.SaveChanges();
    projectId = project.Id;
    cloneMasterId = cloneMaster.Id;

    var texts = DbLanguage.GetStaticTextPlayer(project.PlayerStaticsText, language, project.DefaultTourManagerLanguage);
    Console.WriteLine($"{texts.LabelTours} | {texts.LabelPois} | {texts.GlobalMenuLanguageItem} | {texts.TooltipPostcard}");
    var route = tour.TblTourPoints.OrderBy(p => p.Id).Select(p => p.Vector).ToList();
    Console.WriteLine($"{tour.Description}: {DbGeo.Distance(route):0.00} km");
}

DbClone.CloneProject(projectId, cloneMasterId);

using (var db = new TalvevoDb())
{
    foreach (var project in db.TblProjects.Include(p => p.ProjectMaster).Include(p => p.Tours).OrderBy(p => p.Id))
    {
        var tours = project.Tours.Select(t => $"{t.Description}, {t.TblTourPoints.Count} points");
        Console.WriteLine($"{project.Id} {project.ProjectMaster.Name}: {project.Description} ({string.Join("; ", tours)})");
    }
}

return 0;
