/*
 * Holds the SQL text for T_Dictionary rows, each with a TypeId and a name plus string, integer and
 * float values. The constructor sets the shared statements through the base setters, and the
 * single-row query comes from an overriding getter; all statements that address one row are keyed
 * by Id.
 */
namespace GrassPlantInfo.DAL.SQLString
{
    /// <summary>
    /// T_Dictionary操作
    /// </summary>
    public sealed class T_DictionarySQL : BaseSQL
    {
        public T_DictionarySQL()
        {
            this.KeyName = "Id";
            this.DataBaseName = "[GrassPlantInfo]";
            this.TableName = "[dbo].[T_Dictionary]";

            this.Query = "SELECT * FROM [dbo].[T_Dictionary]";
            this.DeleteEntity = "DELETE FROM [dbo].[T_Dictionary] WHERE Id=@Id";
            // Id is not in the column list, so the parameter object needs only TypeId, Name,
            // Value, IntValue and FloatValue.
            this.InsertEntity = @"INSERT INTO [dbo].[T_Dictionary]
                               ([TypeId]
                               ,[Name]
                               ,[Value]
                               ,[IntValue]
                               ,[FloatValue])
                         VALUES
                               (@TypeId
                               ,@Name
                               ,@Value
                               ,@IntValue
                               ,@FloatValue)";
            // Rewrites all five value columns of the row with the matching Id, so any member left
            // unset in the parameter object is written as whatever it holds.
            this.UpdateEntity = @"UPDATE [dbo].[T_Dictionary]
                                   SET [TypeId] = @TypeId
                                      ,[Name] = @Name
                                      ,[Value] = @Value
                                      ,[IntValue] = @IntValue
                                      ,[FloatValue] = @FloatValue
                                 WHERE Id=@Id";
        }

        public override string QueryOne
        {
            get { return "SELECT * FROM [dbo].[T_Dictionary] where Id=@Id"; }
        }
    }
}
