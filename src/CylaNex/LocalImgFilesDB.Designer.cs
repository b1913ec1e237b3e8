namespace CylaNex {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LocalImgFilesDB : global::System.Data.DataSet {
        
        private LocalFilesDataTable tableLocalFiles;
        
        public LocalImgFilesDB() {
            this.DataSetName = "LocalImgFilesDB";
            this.tableLocalFiles = new LocalFilesDataTable();
            base.Tables.Add(this.tableLocalFiles);
        }
        
        public LocalFilesDataTable LocalFiles {
            get {
                return this.tableLocalFiles;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class LocalFilesDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPath;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnLastShown;
            
            public LocalFilesDataTable() {
                this.TableName = "LocalFiles";
                this.columnPath = new global::System.Data.DataColumn("Path", typeof(string));
                base.Columns.Add(this.columnPath);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string));
                base.Columns.Add(this.columnName);
                this.columnLastShown = new global::System.Data.DataColumn("LastShown", typeof(global::System.DateTime));
                base.Columns.Add(this.columnLastShown);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPath}, true));
                this.columnPath.AllowDBNull = false;
                this.columnPath.Unique = true;
            }
            
            public global::System.Data.DataColumn PathColumn {
                get {
                    return this.columnPath;
                }
            }
            
            public LocalFilesRow this[int index] {
                get {
                    return ((LocalFilesRow)(this.Rows[index]));
                }
            }
            
            public LocalFilesRow AddLocalFilesRow(string Path, string Name, System.DateTime LastShown) {
                LocalFilesRow rowLocalFilesRow = ((LocalFilesRow)(this.NewRow()));
                rowLocalFilesRow.ItemArray = new object[] {
                        Path,
                        Name,
                        LastShown};
                this.Rows.Add(rowLocalFilesRow);
                return rowLocalFilesRow;
            }
            
            public LocalFilesRow FindByPath(string Path) {
                return ((LocalFilesRow)(this.Rows.Find(new object[] {
                            Path})));
            }
            
            public void RemoveLocalFilesRow(LocalFilesRow row) {
                this.Rows.Remove(row);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LocalFilesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(LocalFilesRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LocalFilesRow : global::System.Data.DataRow {
            
            private LocalFilesDataTable tableLocalFiles;
            
            internal LocalFilesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLocalFiles = ((LocalFilesDataTable)(this.Table));
            }
            
            public string Path {
                get {
                    return ((string)(this[this.tableLocalFiles.PathColumn]));
                }
            }
        }
    }
}
