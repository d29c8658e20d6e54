CREATE TABLE User (UserID INTEGER PRIMARY KEY, NickName);
CREATE TABLE Project (ProjectID INTEGER PRIMARY KEY, CategoryID, UserID, ProjectName, Description, ADContent, ADPhoto, CreationCode, DueDate);
CREATE TABLE ProjectReward (RewardID INTEGER PRIMARY KEY, ProjectID, Amount, Description);
CREATE TABLE ProjectBack (BackID INTEGER PRIMARY KEY, ProjectID, RewardID, Amount);
CREATE TABLE Message (MessageID INTEGER PRIMARY KEY, "From", "To", ProjectId, Content, CreatedBy, MsgCategory, Status, CreatedTime);
