/*
 * Holds the SQL text for T_EnumType rows, each a name with a description. The statements are
 * assigned in the constructor and keyed by Id, and the single-row query comes from an overridden
 * getter.
 */
namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// T_EnumType操作
    /// </summary>
    public sealed class T_EnumTypeSQl : BaseSQL
    {
        public T_EnumTypeSQl()
        {
            this.KeyName = "Id";
            this.DataBaseName = "[GrassPlantInfo]";
            this.TableName = "[dbo].[T_EnumType]";

            this.Query = "SELECT * FROM [dbo].[T_EnumType]";
            this.DeleteEntity = "DELETE FROM [dbo].[T_EnumType] WHERE Id=@Id";
            // Only EnumName and Description are inserted; Id is not supplied.
            this.InsertEntity = @"INSERT INTO [dbo].[T_EnumType]
                               ([EnumName]
                               ,[Description])
                               VALUES
                               (@EnumName
                               ,@Description)";
            this.UpdateEntity = @"UPDATE [dbo].[T_EnumType]
                               SET [EnumName] = @EnumName
                                  ,[Description] = @Description
                               WHERE Id=@Id";
        }

        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_EnumType] where Id=@Id"; }
        }
    }
}
