// Atomic numeric counter on one DynamoDB item: UpdateItem with an ADD expression, which creates the
// item and the attribute at 0 when they are absent, so the first call returns 1.
using System.Collections.Generic;
using System.Globalization;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;

namespace PrideZa.Multiplayer.Server.Storage;

/// <summary>Atomic counter in a DynamoDB table; concurrent callers get distinct values.</summary>
public static class DynamoCounter
{
    /// <summary>Adds 1 to <paramref name="counterAttribute"/> of the item at <paramref name="key"/> and returns the new value.</summary>
    public static long Next(IAmazonDynamoDB dynamo, string tableName, Dictionary<string, AttributeValue> key, string counterAttribute)
    {
        var response = dynamo.UpdateItemAsync(new UpdateItemRequest
        {
            TableName = tableName,
            Key = key,
            UpdateExpression = "ADD #c :one",
            ExpressionAttributeNames = new Dictionary<string, string> { ["#c"] = counterAttribute },
            ExpressionAttributeValues = new Dictionary<string, AttributeValue> { [":one"] = new AttributeValue { N = "1" } },
            ReturnValues = ReturnValue.UPDATED_NEW,
        }).GetAwaiter().GetResult();
        return long.Parse(response.Attributes[counterAttribute].N, NumberStyles.Integer, CultureInfo.InvariantCulture);
    }
}
