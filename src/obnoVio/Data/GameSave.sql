CREATE TABLE GameSave (
    ID COUNTER PRIMARY KEY,
    GameID TEXT(50),
    GameName TEXT(100),
    GameSwf TEXT(255),
    GameIco TEXT(255),
    GameType TEXT(10),
    WebIco TEXT(255),
    GameWebUrl TEXT(255),
    GameContact TEXT(255),
    GameMoney TEXT(255),
    GameSituation TEXT(255),
    GameIntroduction TEXT(255),
    GameSC TEXT(10) DEFAULT '0',
    GameDateTime DATETIME DEFAULT Now()
)
