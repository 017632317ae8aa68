CREATE TABLE Admin (Username TEXT NOT NULL PRIMARY KEY, Password TEXT);
CREATE TABLE Register (Name TEXT, Email TEXT, Password TEXT, Username TEXT NOT NULL PRIMARY KEY);
CREATE TABLE ideainfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Paragraph TEXT, Uname TEXT REFERENCES Register (Username));
-- SQLite checks REFERENCES only when a connection asks it to, so this keeps a user who has ideas, as the key would.
CREATE TRIGGER Register_ideainfo BEFORE DELETE ON Register WHEN EXISTS (SELECT 1 FROM ideainfo WHERE Uname = OLD.Username)
BEGIN SELECT RAISE(ABORT, 'FOREIGN KEY constraint failed'); END;
