using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using Outlook_Reporter.Common;
using Outlook_Reporter.DAL;
using PrinoVex.Archiving.Engine;
using Xunit;

namespace Outlook_Reporter.Tests
{
    public class StoreTests
    {
        [Fact]
        public void ScanRowsAreWrittenAndEveryReportReadsThemBack()
        {
            TestFiles.NewStore();
            Operation objOperation = new Operation();
            string strPst = "/mail/O'Brien.pst";
            int iMaster = objOperation.creatreDatabaseMasterTable(new[] { strPst, "0", "Unicode" });
            int iFolder = objOperation.creatreDatabaseFolderTable(new[] { iMaster.ToString(), "\\Top\\Inbox", "IPF.Note", "Inbox" });
            Assert.NotEqual(0, iFolder);

            string f = iFolder.ToString(), m = iMaster.ToString();
            objOperation.creatreDatabaseEmailTable(new[] { f, "mail", "100", "1", "o'brien@example.com", "ann", "2010-03-15", "True", m }, false);
            objOperation.creatreDatabaseEmailTable(new[] { f, "mail", "50", "0", "o'brien@example.com", "bob", "2010-03-16", "True", m }, false);
            objOperation.creatreDatabaseEmailTable(new[] { f, "contact", "7", "0", "zed@example.com", "ann", "2010-03-17", "False", m }, false);
            objOperation.creatreDatabaseEmailTable(null, true);
            objOperation.AddRecordDatabaseAttachmentTable(new[] { ".jpg", "1000", m }, false);
            objOperation.AddRecordDatabaseAttachmentTable(new[] { ".pdf", "5", m }, false);
            objOperation.AddRecordDatabaseAttachmentTable(new[] { ".jpg", "24", m }, true);

            DataTable objSenders = objOperation.ReadTopSender(10, iMaster);
            Assert.Equal("o'brien@example.com", objSenders.Rows[0][0]);
            Assert.Equal(2L, Convert.ToInt64(objSenders.Rows[0]["Count"]));
            DataTable objRecipients = objOperation.ReadTopRecipent(10, iMaster);
            Assert.Equal("ann", objRecipients.Rows[0][0]);
            Assert.Equal(2L, Convert.ToInt64(objRecipients.Rows[0]["Count"]));
            DataTable objTypes = objOperation.ReadAttachMentType(iMaster);
            Assert.Equal(new object[] { ".jpg", ".pdf" }, new[] { objTypes.Rows[0][0], objTypes.Rows[1][0] });
            Assert.Equal("Data", objTypes.Columns[2].ColumnName);
            Assert.Equal(1024L, Convert.ToInt64(objOperation.ReadAttachMent(".jpg", iMaster)));
            Assert.Equal(1029L, Convert.ToInt64(objOperation.AttachmentSize(iMaster)));

            DataTable objFolders = objOperation.FolderWise(iMaster);
            DataRow objFolder = Assert.Single(objFolders.Select());
            Assert.Equal("\\Top\\Inbox", objFolder["Folder_Path"]);
            Assert.Equal("Inbox", objFolder["Name"]);

            Assert.Equal(2L, Convert.ToInt64(objOperation.ReadItemCount("mail", iMaster)));
            Assert.Equal(150L, objOperation.ReadItemSize("mail", iMaster));
            Assert.Equal(0L, objOperation.ReadItemSize("note", iMaster));
            Assert.Equal("Unicode", objOperation.ReadPSTType(strPst));
            Assert.Equal(0, objOperation.ReadScanDetail(strPst));
            Assert.True(objOperation.UpdateScanStaus(new[] { MasterField.StrPSTStatus }, new[] { "1" }, iMaster));
            Assert.Equal(1, new Operation().ReadScanDetail(strPst));

            DataTable objItemTypes = objOperation.ReadItemType(iMaster);
            Assert.Equal(new object[] { "contact", "mail" }, new[] { objItemTypes.Rows[0][0], objItemTypes.Rows[1][0] });
            Assert.Equal(150L, Convert.ToInt64(objItemTypes.Rows[1]["Size"]));

            // Access-only SQL: this logs an error on SQLite and gives null.
            Assert.Null(objOperation.YearWise(iMaster));
        }

        private static DataAccessLayer NewPeopleTable()
        {
            TestFiles.NewStore();
            DataAccessLayer objDAL = new DataAccessLayer(DataAccess.m_ConnectionString, DataAccessLayer.StoreType.SQLite);
            objDAL.InitialiseDataBase();
            Assert.False(objDAL.TableExist("People"));
            objDAL.ExecuteQuery(new StringBuilder("CREATE TABLE People (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Age INTEGER)"));
            Assert.True(objDAL.TableExist("People"));
            return objDAL;
        }

        [Fact]
        public void RecordsAreCreatedUpdatedReadAndDeleted()
        {
            DataAccessLayer objDAL = NewPeopleTable();
            int iId;
            Assert.True(objDAL.CreateRecord("People", new[] { "Name", "Age" }, new[] { "O'Brien", "40" }, out iId));
            Assert.Equal(1, iId);
            Assert.True(objDAL.CreateRecord("People", new[] { "Name", "Age" }, new[] { "Ann", "30" }));
            ListDictionary objTypes = objDAL.getDataTypes("People");
            Assert.True(objDAL.CreateRecord("People", new[] { new Filter { FieldName = "Name", Value = "O'Neil" }, new Filter { FieldName = "Age", Value = 50 } }, objTypes, out iId));
            Assert.Equal(3, iId);

            Assert.True(objDAL.UpdateRecord("People", new[] { "Age" }, new[] { "41" }, "Name = 'O''Brien'"));
            Assert.True(objDAL.UpdateRecord("People", new[] { "Name" }, new[] { @"C:\Anne" }, "ID", "2"));
            Assert.Equal(41L, Convert.ToInt64(objDAL.ReadRecord("People", new[] { "Age" }, "Name = 'O''Brien'").Tables[0].Rows[0][0]));
            Assert.True(objDAL.RecordExist("People", @"Name = 'C:\Anne' AND Age = 30"));
            Assert.True(objDAL.RecordExist("People", "ID = 3 AND Name = 'O''Neil'"));

            Assert.True(objDAL.DeleteRecord("People", "2"));
            Assert.False(objDAL.DeleteRecord("People", "2"));
            Assert.False(objDAL.RecordExist("SELECT * FROM People WHERE ID = 2"));
        }

        [Theory]
        [InlineData(Operator.EQUALTO, 1)]
        [InlineData(Operator.GREATERTHAN, 1)]
        [InlineData(Operator.GREATERTHANEQUALTO, 2)]
        [InlineData(Operator.LESSTHAN, 1)]
        [InlineData(Operator.LESSTHANEQUALTO, 2)]
        [InlineData(Operator.NOTEQUALTO, 2)]
        public void FiltersSelectTheirRows(Operator p_operator, int p_iRows)
        {
            DataAccessLayer objDAL = NewPeopleTable();
            objDAL.CreateRecord("People", new[] { "Name", "Age" }, new[] { "O'Brien", "40" });
            objDAL.CreateRecord("People", new[] { "Name", "Age" }, new[] { "Ann", "30" });
            objDAL.ExecuteQuery(new StringBuilder("INSERT INTO People (Age) VALUES (20)"));
            ListDictionary objTypes = objDAL.getDataTypes("People");

            string strFilter = objDAL.prepareFilter(new[] { new Filter { FieldName = "Age", Value = 30, Operator = p_operator } }, objTypes);
            Assert.Equal(p_iRows, objDAL.ReadRecord("People", null, strFilter).Tables[0].Rows.Count);

            strFilter = objDAL.prepareFilter(new[] { new Filter { FieldName = "Name", Value = null }, new Filter { FieldName = "Age", Value = 20 } }, objTypes);
            Assert.Single(objDAL.ReadRecord("People", null, strFilter).Tables[0].Rows);
            strFilter = objDAL.prepareFilter(new[] { new Filter { FieldName = "Name", Value = "O'Brien" } }, objTypes);
            Assert.Single(objDAL.ReadRecord("People", null, strFilter).Tables[0].Rows);
        }
    }
}
