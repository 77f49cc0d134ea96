namespace Database.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ProjectGroups : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ProjectGroups));
        
        public override void Up() {
            CreateTable(
                "dbo.TblProjectGroups",
                c => new {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.TblProjectMasters", "ProjectGroupId", c => c.Int());
            CreateIndex("dbo.TblProjectMasters", "ProjectGroupId");
            AddForeignKey("dbo.TblProjectMasters", "ProjectGroupId", "dbo.TblProjectGroups", "Id");
        }
        
        public override void Down() {
            DropForeignKey("dbo.TblProjectMasters", "ProjectGroupId", "dbo.TblProjectGroups");
            DropIndex("dbo.TblProjectMasters", new[] { "ProjectGroupId" });
            DropColumn("dbo.TblProjectMasters", "ProjectGroupId");
            DropTable("dbo.TblProjectGroups");
        }
        
        string IMigrationMetadata.Id {
            get { return "201612020908065_ProjectGroups"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
